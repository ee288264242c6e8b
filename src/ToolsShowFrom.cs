using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IELogUI.Properties;

namespace IELogUI
{
    /// <summary>
    /// Borderless tool panel. The on/off button's text and icon are chosen from
    /// SimpleSetting.IsOpen.
    /// </summary>
    public class ToolsShowFrom : Form
    {
        private System.ComponentModel.IContainer components = null;

        public ToolsShowFrom()
        {
            InitializeComponent();
            // This overwrites the designer's default text "开启助手" (and, when on, its icon) from the
            // current setting each time the panel is created.
            if (SimpleSetting.IsOpen==true)
            {
                talnoVikButtonOpen.ButtonText = "停止助手";
                talnoVikButtonOpen.showIcon=Resources.停止助手1;
            }
            else {
                talnoVikButtonOpen.ButtonText = "开启助手";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolsShowFrom));
            this.talnoVikButtonOpen = new IELogUI.TalnoVikButton();
            this.talnoVikButton2 = new IELogUI.TalnoVikButton();
            this.talnoVikButton3 = new IELogUI.TalnoVikButton();
            this.talnoVikButton1 = new IELogUI.TalnoVikButton();
            this.talnoVikButton4 = new IELogUI.TalnoVikButton();
            this.talnoVikButton5 = new IELogUI.TalnoVikButton();
            this.SuspendLayout();
            // 
            // talnoVikButton5
            // 
            this.talnoVikButton5.BackColor = Color.Transparent;
            this.talnoVikButton5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("talnoVikButton5.BackgroundImage")));
            this.talnoVikButton5.ButtonText = "退出";
            this.talnoVikButton5.Location = new System.Drawing.Point(12, 259);
            this.talnoVikButton5.Name = "talnoVikButton5";
            this.talnoVikButton5.showIcon = Resources.退出1;
            this.talnoVikButton5.Size = new System.Drawing.Size(164, 41);
            this.talnoVikButton5.TabIndex = 11;
            this.talnoVikButton5.talnoVikButtonClick += new IELogUI.TalnoVikButton.TalnoVikButtonClick(this.talnoVikButton5_talnoVikButtonClick);
            // 
            // talnoVikButton4
            // 
            this.talnoVikButton4.BackColor = Color.Transparent;
            this.talnoVikButton4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("talnoVikButton4.BackgroundImage")));
            this.talnoVikButton4.ButtonText = "意见反馈";
            this.talnoVikButton4.Location = new System.Drawing.Point(12, 210);
            this.talnoVikButton4.Name = "talnoVikButton4";
            this.talnoVikButton4.showIcon = Resources.意见反馈1;
            this.talnoVikButton4.Size = new System.Drawing.Size(164, 41);
            this.talnoVikButton4.TabIndex = 10;
            // 
            // talnoVikButton1
            // 
            this.talnoVikButton1.BackColor = Color.Transparent;
            this.talnoVikButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("talnoVikButton1.BackgroundImage")));
            this.talnoVikButton1.ButtonText = "功能介绍";
            this.talnoVikButton1.Location = new System.Drawing.Point(12, 161);
            this.talnoVikButton1.Name = "talnoVikButton1";
            this.talnoVikButton1.showIcon = Resources.功能介绍1;
            this.talnoVikButton1.Size = new System.Drawing.Size(164, 41);
            this.talnoVikButton1.TabIndex = 9;
            // 
            // talnoVikButton3
            // 
            this.talnoVikButton3.BackColor = Color.Transparent;
            this.talnoVikButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("talnoVikButton3.BackgroundImage")));
            this.talnoVikButton3.ButtonText = "加载插件";
            this.talnoVikButton3.Location = new System.Drawing.Point(12, 112);
            this.talnoVikButton3.Name = "talnoVikButton3";
            this.talnoVikButton3.showIcon = Resources.加载插件1;
            this.talnoVikButton3.Size = new System.Drawing.Size(164, 41);
            this.talnoVikButton3.TabIndex = 8;
            this.talnoVikButton3.Load += new System.EventHandler(this.talnoVikButton3_Load);
            this.talnoVikButton3.talnoVikButtonClick += new IELogUI.TalnoVikButton.TalnoVikButtonClick(this.talnoVikButton3_talnoVikButtonClick);
            // 
            // talnoVikButton2
            // 
            this.talnoVikButton2.BackColor = Color.Transparent;
            this.talnoVikButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("talnoVikButton2.BackgroundImage")));
            this.talnoVikButton2.ButtonText = "检测更新";
            this.talnoVikButton2.Location = new System.Drawing.Point(12, 63);
            this.talnoVikButton2.Name = "talnoVikButton2";
            this.talnoVikButton2.showIcon = Resources.检测更新1;
            this.talnoVikButton2.Size = new System.Drawing.Size(164, 41);
            this.talnoVikButton2.TabIndex = 7;
            this.talnoVikButton2.Load += new System.EventHandler(this.talnoVikButton2_Load);
            // 
            // talnoVikButtonOpen
            // 
            this.talnoVikButtonOpen.BackColor = Color.Transparent;
            this.talnoVikButtonOpen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("talnoVikButtonOpen.BackgroundImage")));
            this.talnoVikButtonOpen.ButtonText = "开启助手";
            this.talnoVikButtonOpen.Location = new System.Drawing.Point(12, 14);
            this.talnoVikButtonOpen.Name = "talnoVikButtonOpen";
            this.talnoVikButtonOpen.showIcon = Resources.开启助手;
            this.talnoVikButtonOpen.Size = new System.Drawing.Size(164, 41);
            this.talnoVikButtonOpen.TabIndex = 6;
            this.talnoVikButtonOpen.Load += new System.EventHandler(this.talnoVikButtonOpen_Load);
            this.talnoVikButtonOpen.talnoVikButtonClick += new IELogUI.TalnoVikButton.TalnoVikButtonClick(this.talnoVikButtonOpen_talnoVikButtonClick);
            // 
            // ToolsShowFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Resources.底;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(194, 316);
            this.Controls.Add(this.talnoVikButton5);
            this.Controls.Add(this.talnoVikButton4);
            this.Controls.Add(this.talnoVikButton1);
            this.Controls.Add(this.talnoVikButton3);
            this.Controls.Add(this.talnoVikButton2);
            this.Controls.Add(this.talnoVikButtonOpen);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ToolsShowFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ToolsShowFrom";
            this.ResumeLayout(false);

        }

        #endregion

        private TalnoVikButton talnoVikButtonOpen;
        private TalnoVikButton talnoVikButton2;
        private TalnoVikButton talnoVikButton3;
        private TalnoVikButton talnoVikButton1;
        private TalnoVikButton talnoVikButton4;
        private TalnoVikButton talnoVikButton5;

        private void talnoVikButtonOpen_talnoVikButtonClick(TalnoVikButton item)
        {
            if (SimpleSetting.IsOpen==true)
            {
                talnoVikButtonOpen.ButtonText = "开启助手";
                talnoVikButtonOpen.showIcon=Resources.开启助手;
                SimpleSetting.IsOpen=false;

            }
            else
            {
                talnoVikButtonOpen.ButtonText = "停止助手";
                talnoVikButtonOpen.showIcon=Resources.停止助手1;
                SimpleSetting.IsOpen = true;
            }
            
        }

        private void talnoVikButton3_talnoVikButtonClick(TalnoVikButton item)
        {
            // Each click creates a new Config and writes it again, so repeated clicks rewrite the
            // configuration.
            var config = new Config();
            config.Write();
        }

        private void talnoVikButton5_talnoVikButtonClick(TalnoVikButton item)
        {
            // Hidden first so the panel vanishes at once. After this the instance is unusable and
            // must be recreated.
            this.Visible = false;
            this.Close();
            this.Dispose();

        }

        private void talnoVikButton2_Load(object sender, EventArgs e)
        {

        }

        private void talnoVikButtonOpen_Load(object sender, EventArgs e)
        {

        }

        private void talnoVikButton3_Load(object sender, EventArgs e)
        {

        }
    }

}
