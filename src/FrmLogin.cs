/*
 * Shows a small borderless pop-up menu of four image-backed labels. Hover, press and leave events
 * swap each label's image, and a left click raises ItemClick. The constructor subscribes the form
 * to its own ItemClick, so it opens a page in Internet Explorer chosen by the clicked label's
 * text. The form closes as soon as it loses activation, and it can be dragged by its uncovered top
 * strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using IELogUI.Properties;

namespace IELogUI
{
    public class FrmLogin : System.Windows.Forms.Form
    {
        /// <summary>
        /// SetClassLong changes the window class rather than one window, so adding this bit gives a
        /// shadow to every window of this class.
        /// </summary>
        private const int CS_DropSHADOW = 0x20000; //给窗体阴影定义的常量
        /// <summary>
        /// Index passed to GetClassLong/SetClassLong to read and write the class style word.
        /// </summary>
        private const int GCL_STYLE = (-26); //给窗体阴影定义的常量

        //拖动无窗体的窗体
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public extern static IntPtr SendMessage(IntPtr hWnd, int msg, int wparam, int lparam);
        [DllImportAttribute("user32.dll")]
        public extern static bool ReleaseCapture();
        //移动窗口会用到以上的函数

        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);
        //窗体阴影所用到的函数

        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);
        //窗体阴影所用到的函数

        private bool isNeedDispose = true;
        public bool isNeedFlashWeb = false;
        public object myWebbrowser;

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lb_login;
        private System.Windows.Forms.Label lb_website;
        private System.Windows.Forms.Label lb_update;
        private System.Windows.Forms.Label lb_feedback;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmLogin()
        {
            // Must run before the shadow call below: reading this.Handle there creates the window
            // handle, so the form has to be built first.
            InitializeComponent();

            //窗体阴影代码
            SetClassLong(this.Handle, GCL_STYLE, GetClassLong(this.Handle, GCL_STYLE) | CS_DropSHADOW);

            // Closing on Deactivate makes the form act like a drop-down: clicking anywhere outside
            // dismisses it.
            Deactivate += FrmLogin_Deactivate;
            // This handler is added in the constructor, so it runs before any outside subscriber
            // to ItemClick.
            ItemClick += FrmLogin_ItemClick;
        }

        void FrmLogin_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lb_login = new System.Windows.Forms.Label();
            this.lb_website = new System.Windows.Forms.Label();
            this.lb_update = new System.Windows.Forms.Label();
            this.lb_feedback = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.lb_login);
            this.flowLayoutPanel1.Controls.Add(this.lb_website);
            this.flowLayoutPanel1.Controls.Add(this.lb_update);
            this.flowLayoutPanel1.Controls.Add(this.lb_feedback);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 33);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(145, 117);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // lb_login
            // 
            this.lb_login.BackColor = Color.Transparent;
            this.lb_login.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lb_login.Image = Resources.正常;
            this.lb_login.Location = new System.Drawing.Point(3, 0);
            this.lb_login.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lb_login.Name = "lb_login";
            this.lb_login.Size = new System.Drawing.Size(139, 25);
            this.lb_login.TabIndex = 1;
            this.lb_login.Text = "一键登录";
            this.lb_login.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_login.MouseLeave += label_MouseLeave;
            this.lb_login.MouseClick += label_MouseClick;
            this.lb_login.MouseDown += label_MouseDown;
            this.lb_login.MouseEnter += label_MouseEnter;
            // 
            // lb_website
            // 
            this.lb_website.BackColor = Color.Transparent;
            this.lb_website.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lb_website.Image = Resources.正常;
            this.lb_website.Location = new System.Drawing.Point(3, 28);
            this.lb_website.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lb_website.Name = "lb_website";
            this.lb_website.Size = new System.Drawing.Size(139, 25);
            this.lb_website.TabIndex = 2;
            this.lb_website.Text = "已收录网站";
            this.lb_website.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_website.MouseLeave += label_MouseLeave;
            this.lb_website.MouseClick += label_MouseClick;
            this.lb_website.MouseDown += label_MouseDown;
            this.lb_website.MouseEnter += label_MouseEnter;
            // 
            // lb_update
            // 
            this.lb_update.BackColor = Color.Transparent;
            this.lb_update.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lb_update.Image = Resources.正常;
            this.lb_update.Location = new System.Drawing.Point(3, 56);
            this.lb_update.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lb_update.Name = "lb_update";
            this.lb_update.Size = new System.Drawing.Size(139, 25);
            this.lb_update.TabIndex = 3;
            this.lb_update.Text = "检测更新";
            this.lb_update.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_update.MouseLeave += label_MouseLeave;
            this.lb_update.MouseClick += label_MouseClick;
            this.lb_update.MouseDown += label_MouseDown;
            this.lb_update.MouseEnter += label_MouseEnter;
            // 
            // lb_feedback
            // 
            this.lb_feedback.BackColor = Color.Transparent;
            this.lb_feedback.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lb_feedback.Image = Resources.正常;
            this.lb_feedback.Location = new System.Drawing.Point(3, 84);
            this.lb_feedback.Name = "lb_feedback";
            this.lb_feedback.Size = new System.Drawing.Size(139, 25);
            this.lb_feedback.TabIndex = 4;
            this.lb_feedback.Text = "意见反馈";
            this.lb_feedback.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_feedback.MouseLeave += label_MouseLeave;
            this.lb_feedback.MouseClick += label_MouseClick;
            this.lb_feedback.MouseDown += label_MouseDown;
            this.lb_feedback.MouseEnter += label_MouseEnter;
            // 
            // FrmLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Resources._55;
            this.ClientSize = new System.Drawing.Size(145, 150);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmLogin";
            this.ShowInTaskbar = false;
            this.Text = "FrmLogin";
            this.MouseDown += FrmLogin_MouseDown;
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public event EventHandler ItemClick;
        /// <summary>
        /// All four labels share these handlers. Each handler casts sender to Label, so it must
        /// only be attached to labels.
        /// </summary>
        private void label_MouseEnter(object sender, EventArgs e)
        {
            var lb = sender as Label;
            lb.Image = Resources.滑过;
        }

        private void label_MouseLeave(object sender, EventArgs e)
        {
            var lb = sender as Label;
            lb.Image = Resources.正常;
        }

        /// <summary>
        /// The pressed image stays until MouseLeave restores Resources.正常, because no MouseUp
        /// handler resets it.
        /// </summary>
        private void label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var lb = sender as Label;
                lb.Image = Resources.点击;
            }
        }

        /// <summary>
        /// Only left clicks are forwarded. The Label is passed as sender, so subscribers can read
        /// which entry was clicked.
        /// </summary>
        private void label_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                if (ItemClick != null)
                {
                    ItemClick(sender, e);
                }
            }
        }

        /// <summary>
        /// Branches on the label's visible Text, so renaming a label in InitializeComponent needs
        /// the matching string changed here. Text with no match does nothing.
        /// </summary>
        private void FrmLogin_ItemClick(object sender, EventArgs e)
        {
            if (sender != null)
            {
                var str = (sender as Label).Text;
                if (str == "网蜜主页")
                {
                    isNeedDispose = true;
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.portal.example/");

                }
                else if (str == "已收录网站")
                {
                    isNeedDispose = true;
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.portal.example/website.html");

                }
                else if (str == "检测更新")
                {
                    isNeedDispose = true;
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.portal.example/");

                }
                else if (str == "意见反馈")
                {
                    isNeedDispose = true;
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.portal.example/feedbacks.html");

                }
            }
        }

        private void web_Deactivate(object sender, EventArgs e)
        {
            Close();
            this.Dispose();
        }

        /// <summary>
        /// A disabled label gets no mouse input, so with false the first entry can no longer raise
        /// ItemClick.
        /// </summary>
        public void SetLoginUserState(bool used)
        {
            lb_login.Enabled = used;
        }


        /// <summary>
        /// The panel fills 117 of the 150 client pixels, so only the top 33-pixel strip reaches
        /// this handler. Releasing capture and sending WM_NCLBUTTONDOWN with HTCAPTION makes
        /// Windows treat the press as a title-bar drag.
        /// </summary>
        private void FrmLogin_MouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, 0x00A1, 0x0002, 0);
            }
        }
    }
}
