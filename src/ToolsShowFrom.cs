/*
 * Shows a borderless tool panel of six custom buttons. The first button toggles the shared
 * SimpleSetting.IsOpen flag and keeps its own text and icon in step with it. The plug-in button
 * writes a new Config, and the exit button hides, closes and disposes the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IELogUI.Properties;

namespace IELogUI
{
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
            this.talnoVikButtonUpdate = new IELogUI.TalnoVikButton();
            this.talnoVikButtonPlugin = new IELogUI.TalnoVikButton();
            this.talnoVikButtonIntro = new IELogUI.TalnoVikButton();
            this.talnoVikButtonFeedback = new IELogUI.TalnoVikButton();
            this.talnoVikButtonExit = new IELogUI.TalnoVikButton();
            this.SuspendLayout();
            // 
            // talnoVikButtonExit
            // 
            this.talnoVikButtonExit.BackColor = Color.Transparent;
            this.talnoVikButtonExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("talnoVikButtonExit.BackgroundImage")));
            this.talnoVikButtonExit.ButtonText = "退出";
            this.talnoVikButtonExit.Location = new System.Drawing.Point(12, 259);
            this.talnoVikButtonExit.Name = "talnoVikButtonExit";
            this.talnoVikButtonExit.showIcon = Resources.退出1;
            this.talnoVikButtonExit.Size = new System.Drawing.Size(164, 41);
            this.talnoVikButtonExit.TabIndex = 11;
            this.talnoVikButtonExit.talnoVikButtonClick += new IELogUI.TalnoVikButton.TalnoVikButtonClick(this.talnoVikButtonExit_talnoVikButtonClick);
            // 
            // talnoVikButtonFeedback
            // 
            this.talnoVikButtonFeedback.BackColor = Color.Transparent;
            this.talnoVikButtonFeedback.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("talnoVikButtonFeedback.BackgroundImage")));
            this.talnoVikButtonFeedback.ButtonText = "意见反馈";
            this.talnoVikButtonFeedback.Location = new System.Drawing.Point(12, 210);
            this.talnoVikButtonFeedback.Name = "talnoVikButtonFeedback";
            this.talnoVikButtonFeedback.showIcon = Resources.意见反馈1;
            this.talnoVikButtonFeedback.Size = new System.Drawing.Size(164, 41);
            this.talnoVikButtonFeedback.TabIndex = 10;
            // 
            // talnoVikButtonIntro
            // 
            this.talnoVikButtonIntro.BackColor = Color.Transparent;
            this.talnoVikButtonIntro.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("talnoVikButtonIntro.BackgroundImage")));
            this.talnoVikButtonIntro.ButtonText = "功能介绍";
            this.talnoVikButtonIntro.Location = new System.Drawing.Point(12, 161);
            this.talnoVikButtonIntro.Name = "talnoVikButtonIntro";
            this.talnoVikButtonIntro.showIcon = Resources.功能介绍1;
            this.talnoVikButtonIntro.Size = new System.Drawing.Size(164, 41);
            this.talnoVikButtonIntro.TabIndex = 9;
            // 
            // talnoVikButtonPlugin
            // 
            this.talnoVikButtonPlugin.BackColor = Color.Transparent;
            this.talnoVikButtonPlugin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("talnoVikButtonPlugin.BackgroundImage")));
            this.talnoVikButtonPlugin.ButtonText = "加载插件";
            this.talnoVikButtonPlugin.Location = new System.Drawing.Point(12, 112);
            this.talnoVikButtonPlugin.Name = "talnoVikButtonPlugin";
            this.talnoVikButtonPlugin.showIcon = Resources.加载插件1;
            this.talnoVikButtonPlugin.Size = new System.Drawing.Size(164, 41);
            this.talnoVikButtonPlugin.TabIndex = 8;
            this.talnoVikButtonPlugin.Load += new System.EventHandler(this.talnoVikButtonPlugin_Load);
            this.talnoVikButtonPlugin.talnoVikButtonClick += new IELogUI.TalnoVikButton.TalnoVikButtonClick(this.talnoVikButtonPlugin_talnoVikButtonClick);
            // 
            // talnoVikButtonUpdate
            // 
            this.talnoVikButtonUpdate.BackColor = Color.Transparent;
            this.talnoVikButtonUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("talnoVikButtonUpdate.BackgroundImage")));
            this.talnoVikButtonUpdate.ButtonText = "检测更新";
            this.talnoVikButtonUpdate.Location = new System.Drawing.Point(12, 63);
            this.talnoVikButtonUpdate.Name = "talnoVikButtonUpdate";
            this.talnoVikButtonUpdate.showIcon = Resources.检测更新1;
            this.talnoVikButtonUpdate.Size = new System.Drawing.Size(164, 41);
            this.talnoVikButtonUpdate.TabIndex = 7;
            this.talnoVikButtonUpdate.Load += new System.EventHandler(this.talnoVikButtonUpdate_Load);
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
            this.Controls.Add(this.talnoVikButtonExit);
            this.Controls.Add(this.talnoVikButtonFeedback);
            this.Controls.Add(this.talnoVikButtonIntro);
            this.Controls.Add(this.talnoVikButtonPlugin);
            this.Controls.Add(this.talnoVikButtonUpdate);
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
        private TalnoVikButton talnoVikButtonUpdate;
        private TalnoVikButton talnoVikButtonPlugin;
        private TalnoVikButton talnoVikButtonIntro;
        private TalnoVikButton talnoVikButtonFeedback;
        private TalnoVikButton talnoVikButtonExit;

        /// <summary>
        /// Flips the shared flag and relabels the button with the action the next click will take.
        /// For example, with IsOpen true, one click sets the text to "开启助手" and IsOpen to false.
        /// </summary>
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

        /// <summary>
        /// Each click builds a fresh Config and writes it; no instance is kept.
        /// </summary>
        private void talnoVikButtonPlugin_talnoVikButtonClick(TalnoVikButton item)
        {
            var config = new Config();
            config.Write();
        }

        /// <summary>
        /// After Dispose this instance cannot be shown again. A new ToolsShowFrom must be created,
        /// and its constructor re-reads IsOpen.
        /// </summary>
        private void talnoVikButtonExit_talnoVikButtonClick(TalnoVikButton item)
        {
            this.Visible = false;
            this.Close();
            this.Dispose();

        }

        private void talnoVikButtonUpdate_Load(object sender, EventArgs e)
        {

        }

        private void talnoVikButtonOpen_Load(object sender, EventArgs e)
        {

        }

        private void talnoVikButtonPlugin_Load(object sender, EventArgs e)
        {

        }
    }

}
