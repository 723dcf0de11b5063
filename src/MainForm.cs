/*
 * Shows a start menu of picture boxes used as buttons over a full-size background image. Each of
 * the eight wired buttons swaps to its pressed image on MouseDown. On MouseUp it restores its
 * normal image, repaints, and then acts: the five game buttons store 1 to 5 in the static
 * GameForm.gametype and open the game form modally, options and about open their forms modally,
 * and exit starts a timer whose Tick closes this form. The three constructors differ only in which
 * caller form they keep.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Krest
{
    /// <summary>
    /// Описание класса для формы выбора типа игры.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        // Конструктор создает форму
        public MainForm()
        {
            //
            // Необходимый метод для поддержки конструктора
            //
            InitializeComponent();
        }



        /// <summary>
        /// Kept from the constructor that receives an options form; ShowOptions uses its own local
        /// instead.
        /// </summary>
        private Options _op;
        /// <summary>
        /// Конструктор формы
        /// </summary>
        /// <param name="op">экземляр формы выбора типа игры</param>
        public MainForm(Options op)
        {
            InitializeComponent();
            _op = op;
        }

        private GameForm _gf;
        /// <summary>
        /// Конструктор формы
        /// </summary>
        /// <param name="gf">экземпляр формы игры</param>
        public MainForm(GameForm gf)
        {
            InitializeComponent();
            _gf = gf;
        }

        /// <summary>
        /// Вызывает форму игры
        /// </summary>
        private void ShowGF()
        {
            // The local shadows the _gf field, so each call builds a new game form with this menu
            // as its argument; ShowDialog blocks until that form closes.
            GameForm _gf = new GameForm(this);
            _gf.ShowDialog();
        }

        /// <summary>
        /// Вызывает форму опций
        /// </summary>
        private void ShowOptions()
        {
            // A new options form is built on each call and disposed as soon as its dialog returns.
            Options _op = new Options(this);
            _op.ShowDialog();
            _op.Dispose();
        }

        /// <summary>
        /// Вызывает форму "О программе"
        /// </summary>
        private void ShowAbout()
        {
            AboutForm _af = new AboutForm(this);
            _af.ShowDialog();
        }

		// описывает загрузку формы
		private void MainForm_Load(object sender, System.EventArgs e)
		{
		}

        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// The menu buttons are 100x20 picture boxes stacked 26 pixels apart, from y=3 for 3x3 down
        /// to y=263 for exit, over the 240x320 pictureBox1, which is added to Controls last so it
        /// lies beneath them.
        /// </summary>
        private System.Windows.Forms.PictureBox threeXthreePB;
        private System.Windows.Forms.PictureBox fiveXfivePB;
        private System.Windows.Forms.PictureBox optionsPB;
        private System.Windows.Forms.PictureBox exitPB;
        private System.Windows.Forms.PictureBox rombPB;
        private System.Windows.Forms.PictureBox sudokuPB;
        private System.Windows.Forms.PictureBox braincrashPB;
        /// <summary>
        /// Interval is 300 ms; the timer stays off until exitPB is released.
        /// </summary>
        private System.Windows.Forms.Timer timerToCloseMF;
        private System.Windows.Forms.PictureBox gSix;
        private System.Windows.Forms.PictureBox gSeven;
        private System.Windows.Forms.PictureBox gEight;
        private System.Windows.Forms.PictureBox aboutPB;
		private System.ComponentModel.IContainer components;

        private void threeXthreePB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Refresh repaints at once, so the pressed look shows while the button is held.
            threeXthreePB.Image = Krest.Properties.Resources.title_3x3_pressed;
            threeXthreePB.Refresh();
        }

        private void threeXthreePB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            threeXthreePB.Image = Krest.Properties.Resources.title_3x3;
            threeXthreePB.Refresh();
            // Unlike the options form's 3x3 handler, this sets only gametype and leaves GameForm.N
            // as it is; the value 1 matches case 1 in Options_Load, which checks the 3x3 button.
            GameForm.gametype = 1;
            ShowGF();
        }

        private void fiveXfivePB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fiveXfivePB.Image = Krest.Properties.Resources.title_5x5_pressed;
            fiveXfivePB.Refresh();
        }

        private void fiveXfivePB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fiveXfivePB.Image = Krest.Properties.Resources.title_5x5;
            fiveXfivePB.Refresh();
            GameForm.gametype = 2;
            ShowGF();
        }

        private void rombPB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            rombPB.Image = Krest.Properties.Resources.title_romb_pressed;
            rombPB.Refresh();
        }

        private void rombPB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            rombPB.Image = Krest.Properties.Resources.title_romb;
            rombPB.Refresh();
            // 3 matches the romb case in Options_Load; this path shows no in-development message,
            // unlike the options radio button.
            GameForm.gametype = 3;
            ShowGF();
        }

        private void sudokuPB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            sudokuPB.Image = Krest.Properties.Resources.title_sudoku_pressed;
            sudokuPB.Refresh();
        }

        private void sudokuPB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            sudokuPB.Image = Krest.Properties.Resources.title_sudoku;
            sudokuPB.Refresh();
            // 4 matches the sudoku case; N and difficulty keep whatever values they already hold.
            GameForm.gametype = 4;
            ShowGF();
        }

        private void braincrashPB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            braincrashPB.Image = Krest.Properties.Resources.title_brain_pressed;
            braincrashPB.Refresh();
        }

        private void braincrashPB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            braincrashPB.Image = Krest.Properties.Resources.title_brain;
            braincrashPB.Refresh();
            GameForm.gametype = 5;
            ShowGF();
        }

        private void optionsPB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            optionsPB.Image = Krest.Properties.Resources.title_options_pressed;
            optionsPB.Refresh();
        }

        private void optionsPB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            optionsPB.Image = Krest.Properties.Resources.title_options;
            optionsPB.Refresh();
            ShowOptions();
        }

        private void exitPB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            exitPB.Image = Krest.Properties.Resources.title_exit_pressed;
            exitPB.Refresh();
        }

        private void exitPB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            exitPB.Image = Krest.Properties.Resources.title_exit;
            exitPB.Refresh();
            // Enabling the timer returns immediately; the form closes on the first Tick, about 300
            // ms later, not inside this handler.
            timerToCloseMF.Enabled = true;
        }

        private void timerToCloseMF_Tick(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void aboutPB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            aboutPB.Image = Krest.Properties.Resources.title_about_pressed;
            aboutPB.Refresh();
        }

        private void aboutPB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            aboutPB.Image = Krest.Properties.Resources.title_about;
            aboutPB.Refresh();
            ShowAbout();
        }

		/// <summary>
		/// Disposes the components container, when one exists, only on the disposing path, then
		/// lets the base form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.threeXthreePB = new System.Windows.Forms.PictureBox();
            this.fiveXfivePB = new System.Windows.Forms.PictureBox();
            this.optionsPB = new System.Windows.Forms.PictureBox();
            this.exitPB = new System.Windows.Forms.PictureBox();
            this.rombPB = new System.Windows.Forms.PictureBox();
            this.sudokuPB = new System.Windows.Forms.PictureBox();
            this.braincrashPB = new System.Windows.Forms.PictureBox();
            this.timerToCloseMF = new System.Windows.Forms.Timer();
            this.gSix = new System.Windows.Forms.PictureBox();
            this.gSeven = new System.Windows.Forms.PictureBox();
            this.gEight = new System.Windows.Forms.PictureBox();
            this.aboutPB = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 320);
            // 
            // threeXthreePB
            // 
            this.threeXthreePB.Image = ((System.Drawing.Image)(resources.GetObject("threeXthreePB.Image")));
            this.threeXthreePB.Location = new System.Drawing.Point(0, 3);
            this.threeXthreePB.Name = "threeXthreePB";
            this.threeXthreePB.Size = new System.Drawing.Size(100, 20);
            this.threeXthreePB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.threeXthreePB_MouseDown);
            this.threeXthreePB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.threeXthreePB_MouseUp);
            // 
            // fiveXfivePB
            // 
            this.fiveXfivePB.Image = ((System.Drawing.Image)(resources.GetObject("fiveXfivePB.Image")));
            this.fiveXfivePB.Location = new System.Drawing.Point(0, 29);
            this.fiveXfivePB.Name = "fiveXfivePB";
            this.fiveXfivePB.Size = new System.Drawing.Size(100, 20);
            this.fiveXfivePB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fiveXfivePB_MouseDown);
            this.fiveXfivePB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fiveXfivePB_MouseUp);
            // 
            // optionsPB
            // 
            this.optionsPB.Image = ((System.Drawing.Image)(resources.GetObject("optionsPB.Image")));
            this.optionsPB.Location = new System.Drawing.Point(0, 211);
            this.optionsPB.Name = "optionsPB";
            this.optionsPB.Size = new System.Drawing.Size(100, 20);
            this.optionsPB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.optionsPB_MouseDown);
            this.optionsPB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.optionsPB_MouseUp);
            // 
            // exitPB
            // 
            this.exitPB.Image = ((System.Drawing.Image)(resources.GetObject("exitPB.Image")));
            this.exitPB.Location = new System.Drawing.Point(0, 263);
            this.exitPB.Name = "exitPB";
            this.exitPB.Size = new System.Drawing.Size(100, 20);
            this.exitPB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.exitPB_MouseDown);
            this.exitPB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.exitPB_MouseUp);
            // 
            // rombPB
            // 
            this.rombPB.Image = ((System.Drawing.Image)(resources.GetObject("rombPB.Image")));
            this.rombPB.Location = new System.Drawing.Point(0, 55);
            this.rombPB.Name = "rombPB";
            this.rombPB.Size = new System.Drawing.Size(100, 20);
            this.rombPB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rombPB_MouseDown);
            this.rombPB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rombPB_MouseUp);
            // 
            // sudokuPB
            // 
            this.sudokuPB.Image = ((System.Drawing.Image)(resources.GetObject("sudokuPB.Image")));
            this.sudokuPB.Location = new System.Drawing.Point(0, 81);
            this.sudokuPB.Name = "sudokuPB";
            this.sudokuPB.Size = new System.Drawing.Size(100, 20);
            this.sudokuPB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sudokuPB_MouseDown);
            this.sudokuPB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sudokuPB_MouseUp);
            // 
            // braincrashPB
            // 
            this.braincrashPB.Image = ((System.Drawing.Image)(resources.GetObject("braincrashPB.Image")));
            this.braincrashPB.Location = new System.Drawing.Point(0, 107);
            this.braincrashPB.Name = "braincrashPB";
            this.braincrashPB.Size = new System.Drawing.Size(100, 20);
            this.braincrashPB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.braincrashPB_MouseDown);
            this.braincrashPB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.braincrashPB_MouseUp);
            // 
            // timerToCloseMF
            // 
            this.timerToCloseMF.Interval = 300;
            this.timerToCloseMF.Tick += new System.EventHandler(this.timerToCloseMF_Tick);
            // 
            // gSix
            // 
            this.gSix.Image = ((System.Drawing.Image)(resources.GetObject("gSix.Image")));
            this.gSix.Location = new System.Drawing.Point(0, 133);
            this.gSix.Name = "gSix";
            this.gSix.Size = new System.Drawing.Size(100, 20);
            // 
            // gSeven
            // 
            this.gSeven.Image = ((System.Drawing.Image)(resources.GetObject("gSeven.Image")));
            this.gSeven.Location = new System.Drawing.Point(0, 159);
            this.gSeven.Name = "gSeven";
            this.gSeven.Size = new System.Drawing.Size(100, 20);
            // 
            // gEight
            // 
            this.gEight.Image = ((System.Drawing.Image)(resources.GetObject("gEight.Image")));
            this.gEight.Location = new System.Drawing.Point(0, 185);
            this.gEight.Name = "gEight";
            this.gEight.Size = new System.Drawing.Size(100, 20);
            // 
            // aboutPB
            // 
            this.aboutPB.Image = ((System.Drawing.Image)(resources.GetObject("aboutPB.Image")));
            this.aboutPB.Location = new System.Drawing.Point(0, 237);
            this.aboutPB.Name = "aboutPB";
            this.aboutPB.Size = new System.Drawing.Size(100, 20);
            this.aboutPB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aboutPB_MouseDown);
            this.aboutPB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.aboutPB_MouseUp);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.aboutPB);
            this.Controls.Add(this.gEight);
            this.Controls.Add(this.gSeven);
            this.Controls.Add(this.gSix);
            this.Controls.Add(this.braincrashPB);
            this.Controls.Add(this.sudokuPB);
            this.Controls.Add(this.rombPB);
            this.Controls.Add(this.exitPB);
            this.Controls.Add(this.optionsPB);
            this.Controls.Add(this.fiveXfivePB);
            this.Controls.Add(this.threeXthreePB);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MainForm";
            this.Text = "Kill-3-Time v0.0.3.5";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
