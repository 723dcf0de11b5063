using System;
using System.Drawing;
using System.Windows.Forms;

namespace Krest
{
    /// <summary>
    /// Описание класса для формы "О программе".
    /// </summary>
    public class AboutForm : System.Windows.Forms.Form
    {
        private MainForm _mf;
        /// <summary>
        /// Конструктор формы
        /// </summary>
        /// <param name="mf">экземпляр главной формы</param>
        public AboutForm(MainForm mf)
        {
            InitializeComponent();
            _mf = mf;
        }

        private System.Windows.Forms.PictureBox pictureBox1;

        // закрывает форму по нажатию на картинку
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Krest.Properties.Resources.title_about_backgr;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 320);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.pictureBox1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "AboutForm";
            this.Text = "About";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
