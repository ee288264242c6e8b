/*
 * Builds a 164×41 control from a zoomed 24-pixel icon at the left and a 120-pixel label beside it,
 * both transparent over the stretched BackgroundImage. ButtonText and showIcon read and write
 * those two children directly, and the Click events of the icon, the label and the control itself
 * all go to one handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IELogUI
{
    /// <summary>
    /// Button of the tool panel: its BackgroundImage with an icon and a text on it. A click anywhere
    /// on it raises talnoVikButtonClick with the button itself.
    /// </summary>
    public class TalnoVikButton : UserControl
    {
        public delegate void TalnoVikButtonClick(TalnoVikButton item);
        public event TalnoVikButtonClick talnoVikButtonClick;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;

        public TalnoVikButton()
        {
            InitializeComponent();
        }

        public string ButtonText
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        public Image showIcon
        {
            get { return pictureBox1.Image; }
            set { pictureBox1.Image = value; }
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(12, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.Click += new System.EventHandler(this.TalnoVikButton_Click);
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.Location = new System.Drawing.Point(44, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 41);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Click += new System.EventHandler(this.TalnoVikButton_Click);
            // 
            // TalnoVikButton
            // 
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Name = "TalnoVikButton";
            this.Size = new System.Drawing.Size(164, 41);
            this.Click += new System.EventHandler(this.TalnoVikButton_Click);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Wired to three Click events because a click on a child control does not raise the
        /// parent's Click; with no subscriber attached, a click does nothing.
        /// </summary>
        private void TalnoVikButton_Click(object sender, EventArgs e)
        {
            if (talnoVikButtonClick != null)
            {
                talnoVikButtonClick(this);
            }
        }
    }
}
