/*
 * Shows a tabbed settings form whose radio buttons write game settings straight into static fields
 * of GameForm: gametype and N for the board, game_mode for the opponent, and difficulty for the
 * third group. On Load the current static values are read back to check the matching buttons,
 * which in turn runs their CheckedChanged handlers and rewrites the same fields. The menu's first
 * item opens the game form modally and closes this form once it returns; the second item just
 * closes this form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Krest {
    /// <summary>
    /// Описание класса для формы выбора типа игры.
    /// </summary>
    public class Options : System.Windows.Forms.Form {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton fiveONfiveRB;
        private System.Windows.Forms.RadioButton threeONthreeRB;
        private System.Windows.Forms.RadioButton rombRB;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton gamerVScomp;
        private System.Windows.Forms.RadioButton gamerVSgamer;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.RadioButton sudokuRB;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.RadioButton brainRB;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// hardRB, mediumRB and easyRB sit in panel3, which starts disabled and is enabled only by
        /// sudokuRB's handler; easyRB is checked by default.
        /// </summary>
        private System.Windows.Forms.RadioButton hardRB;
        private System.Windows.Forms.RadioButton mediumRB;
        private System.Windows.Forms.RadioButton easyRB;

        // Необходимая переменная конструктора
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is disposed first, only when disposing, and the base form after
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // описывает расположение элементов на форме
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.brainRB = new System.Windows.Forms.RadioButton();
            this.sudokuRB = new System.Windows.Forms.RadioButton();
            this.fiveONfiveRB = new System.Windows.Forms.RadioButton();
            this.threeONthreeRB = new System.Windows.Forms.RadioButton();
            this.rombRB = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gamerVScomp = new System.Windows.Forms.RadioButton();
            this.gamerVSgamer = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.easyRB = new System.Windows.Forms.RadioButton();
            this.mediumRB = new System.Windows.Forms.RadioButton();
            this.hardRB = new System.Windows.Forms.RadioButton();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(200, 100);
            this.tabControl1.TabIndex = 0;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(255, 294);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(255, 271);
            this.tabPage1.Text = "тип игры";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(90, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.Text = "Тип игры";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.brainRB);
            this.panel1.Controls.Add(this.sudokuRB);
            this.panel1.Controls.Add(this.fiveONfiveRB);
            this.panel1.Controls.Add(this.threeONthreeRB);
            this.panel1.Controls.Add(this.rombRB);
            this.panel1.Location = new System.Drawing.Point(63, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(112, 162);
            // 
            // brainRB
            // 
            this.brainRB.Location = new System.Drawing.Point(3, 110);
            this.brainRB.Name = "brainRB";
            this.brainRB.Size = new System.Drawing.Size(89, 20);
            this.brainRB.TabIndex = 4;
            this.brainRB.Text = "BrainCrash";
            this.brainRB.CheckedChanged += new System.EventHandler(this.brainRB_CheckedChanged);
            // 
            // sudokuRB
            // 
            this.sudokuRB.Location = new System.Drawing.Point(3, 84);
            this.sudokuRB.Name = "sudokuRB";
            this.sudokuRB.Size = new System.Drawing.Size(100, 20);
            this.sudokuRB.TabIndex = 3;
            this.sudokuRB.Text = "Судоку";
            this.sudokuRB.CheckedChanged += new System.EventHandler(this.sudokuRB_CheckedChanged);
            // 
            // fiveONfiveRB
            // 
            this.fiveONfiveRB.Location = new System.Drawing.Point(2, 32);
            this.fiveONfiveRB.Name = "fiveONfiveRB";
            this.fiveONfiveRB.Size = new System.Drawing.Size(100, 20);
            this.fiveONfiveRB.TabIndex = 1;
            this.fiveONfiveRB.Text = "5х5";
            this.fiveONfiveRB.CheckedChanged += new System.EventHandler(this.fiveONfive_CheckedChanged);
            // 
            // threeONthreeRB
            // 
            this.threeONthreeRB.Checked = true;
            this.threeONthreeRB.Location = new System.Drawing.Point(2, 6);
            this.threeONthreeRB.Name = "threeONthreeRB";
            this.threeONthreeRB.Size = new System.Drawing.Size(100, 20);
            this.threeONthreeRB.TabIndex = 0;
            this.threeONthreeRB.Text = "классика 3х3";
            this.threeONthreeRB.CheckedChanged += new System.EventHandler(this.threeONthree_CheckedChanged);
            // 
            // rombRB
            // 
            this.rombRB.Location = new System.Drawing.Point(3, 58);
            this.rombRB.Name = "rombRB";
            this.rombRB.Size = new System.Drawing.Size(100, 20);
            this.rombRB.TabIndex = 2;
            this.rombRB.Text = "ромб";
            this.rombRB.CheckedChanged += new System.EventHandler(this.romb_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(247, 268);
            this.tabPage2.Text = "режим";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(63, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 20);
            this.label2.Text = "Выбор противника";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gamerVScomp);
            this.panel2.Controls.Add(this.gamerVSgamer);
            this.panel2.Location = new System.Drawing.Point(27, 131);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(186, 58);
            // 
            // gamerVScomp
            // 
            this.gamerVScomp.Enabled = false;
            this.gamerVScomp.Location = new System.Drawing.Point(3, 29);
            this.gamerVScomp.Name = "gamerVScomp";
            this.gamerVScomp.Size = new System.Drawing.Size(180, 20);
            this.gamerVScomp.TabIndex = 1;
            this.gamerVScomp.TabStop = false;
            this.gamerVScomp.Text = "Игрок против компьютера";
            this.gamerVScomp.CheckedChanged += new System.EventHandler(this.gamerVScomp_CheckedChanged);
            // 
            // gamerVSgamer
            // 
            this.gamerVSgamer.Checked = true;
            this.gamerVSgamer.Location = new System.Drawing.Point(3, 3);
            this.gamerVSgamer.Name = "gamerVSgamer";
            this.gamerVSgamer.Size = new System.Drawing.Size(151, 20);
            this.gamerVSgamer.TabIndex = 0;
            this.gamerVSgamer.Text = "Игрок против игрока";
            this.gamerVSgamer.CheckedChanged += new System.EventHandler(this.gamerVSgamer_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(0, 0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(247, 268);
            this.tabPage3.Text = "пути";
            // 
            // radioButton5
            // 
            this.radioButton5.Checked = true;
            this.radioButton5.Location = new System.Drawing.Point(3, 29);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(180, 20);
            this.radioButton5.TabIndex = 1;
            this.radioButton5.Text = "Игрок против компьютера";
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(3, 3);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(151, 20);
            this.radioButton4.TabIndex = 0;
            this.radioButton4.TabStop = false;
            this.radioButton4.Text = "Игрок против игрока";
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Начать игру";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Выход";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.hardRB);
            this.panel3.Controls.Add(this.mediumRB);
            this.panel3.Controls.Add(this.easyRB);
            this.panel3.Enabled = false;
            this.panel3.Location = new System.Drawing.Point(7, 195);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(241, 59);
            // 
            // easyRB
            // 
            this.easyRB.Checked = true;
            this.easyRB.Location = new System.Drawing.Point(3, 3);
            this.easyRB.Name = "easyRB";
            this.easyRB.Size = new System.Drawing.Size(69, 20);
            this.easyRB.TabIndex = 0;
            this.easyRB.Text = "просто";
            this.easyRB.CheckedChanged += new System.EventHandler(this.easyRB_CheckedChanged);
            // 
            // mediumRB
            // 
            this.mediumRB.Location = new System.Drawing.Point(83, 3);
            this.mediumRB.Name = "mediumRB";
            this.mediumRB.Size = new System.Drawing.Size(69, 20);
            this.mediumRB.TabIndex = 1;
            this.mediumRB.TabStop = false;
            this.mediumRB.Text = "средне";
            this.mediumRB.CheckedChanged += new System.EventHandler(this.mediumRB_CheckedChanged);
            // 
            // hardRB
            // 
            this.hardRB.Location = new System.Drawing.Point(169, 3);
            this.hardRB.Name = "hardRB";
            this.hardRB.Size = new System.Drawing.Size(69, 20);
            this.hardRB.TabIndex = 2;
            this.hardRB.TabStop = false;
            this.hardRB.Text = "сложно";
            this.hardRB.CheckedChanged += new System.EventHandler(this.hardRB_CheckedChanged);
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(255, 294);
            this.Controls.Add(this.tabControl2);
            this.Location = new System.Drawing.Point(0, 0);
            this.Menu = this.mainMenu1;
            this.Name = "Options";
            this.Text = "Options";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Options_Load);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public Options() {
            //
            // Необходимый метод для поддержки конструктора
            //
            InitializeComponent();
        }


        /// <summary>
        /// Kept from the constructor that receives a game form; ShowGF shadows it with a local.
        /// </summary>
        private GameForm _gf;
        /// <summary>
        /// Конструктор формы опций
        /// </summary>
        /// <param name="gf">экземляр формы главной игры</param>
        public Options(GameForm gf) {
            InitializeComponent();
            _gf = gf;
        }

        private MainForm _mf;
        /// <summary>
        /// конструктор формы
        /// </summary>
        /// <param name="mf">экземпляр главной формы</param>
        public Options(MainForm mf) {
            InitializeComponent();
            _mf = mf;
        }

        /// <summary>
        /// Вызывает форму главной игры
        /// </summary>
        private void ShowGF() {
            // Passes this options form to the new game form; ShowDialog blocks, so menuItem1_Click
            // reaches its Close only after the game form is closed.
            GameForm _gf = new GameForm(this);
            _gf.ShowDialog();
        }

        /// <summary>
        /// определяет тип игры, на которой сделан выбор
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void threeONthree_CheckedChanged(object sender, System.EventArgs e) {
            // CheckedChanged runs on both checking and unchecking, and this handler does not test
            // Checked, so it writes 1 and 3 even while another game type is being chosen; the
            // stored values are whatever the last handler to run wrote.
            GameForm.gametype = 1;
            GameForm.N = 3;
        }

        /// <summary>
        /// определяет тип игры, на которой сделан выбор
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fiveONfive_CheckedChanged(object sender, System.EventArgs e) {
            // Pairs gametype 2 with N = 5, as the 3x3 handler pairs 1 with 3.
            GameForm.gametype = 2;
            GameForm.N = 5;
        }

        /// <summary>
        /// определяет тип игры, на которой сделан выбор
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void romb_CheckedChanged(object sender, System.EventArgs e) {
            // Only the message depends on Checked; gametype becomes 3 on every change, and N keeps
            // its previous value.
            if (rombRB.Checked) {//определяет активна ли кнопка на форме
                MessageBox.Show("Игра находится в разработке");
            }
            GameForm.gametype = 3;
        }

        /// <summary>
        /// отмечает на форме текущий тип игры и режим перед загрузкой формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Options_Load(object sender, System.EventArgs e) {
            //кнопка выбирается в соответствии с текущим типом игры
            switch (GameForm.gametype) {
                // Values outside 1 to 5 match no case and leave the 3x3 button checked; because
                // that default is checked before its handler is hooked, it writes nothing to
                // GameForm.
                case 1:
                    threeONthreeRB.Checked = true;
                    break;
                case 2:
                    fiveONfiveRB.Checked = true;
                    break;
                case 3:
                    rombRB.Checked = true;
                    break;
                case 4:
                    // Checking sudokuRB here runs sudokuRB_CheckedChanged, which enables the
                    // difficulty panel, so reopening with gametype 4 makes the panel usable again.
                    sudokuRB.Checked = true;
                    break;
                case 5:
                    brainRB.Checked = true;
                    break;
            }
            //кнопка выбирается в соответствии с текущим режимом
            switch (GameForm.game_mode) {
                // game_mode 1 and 2 map to the two opponent buttons; for any other value
                // gamerVSgamer stays checked as the default.
                case 1:
                    gamerVSgamer.Checked = true;
                    break;
                case 2:
                    gamerVScomp.Checked = true;
                    break;
            }
            //кнопка выбирается в соответствии с текущей сложностью судоку
            switch (GameForm.difficulty) {
                // Only 23 and 19 have cases; 26 or any other value leaves easyRB, the default,
                // checked. E.g. difficulty 23 checks mediumRB, whose handler writes 23 back.
                case 23:
                    mediumRB.Checked = true;
                    break;
                case 19:
                    hardRB.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// определяет режим игры, на котором сделан выбор
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gamerVSgamer_CheckedChanged(object sender, System.EventArgs e) {
            GameForm.game_mode = 1;
        }

        /// <summary>
        /// определяет режим игры, на котором сделан выбор
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gamerVScomp_CheckedChanged(object sender, System.EventArgs e) {
            GameForm.game_mode = 2;
        }

        /// <summary>
        /// открывает форму с главной игрой и закрывает эту форму
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem1_Click(object sender, System.EventArgs e) {
            // ShowGF returns only after the game form closes; then this form closes too, which
            // ends the ShowDialog call that opened it.
            ShowGF();
            this.Close();
        }

        /// <summary>
        /// закрывает форму опций
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem2_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// при выборе судоку включает панель выбора сложности
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sudokuRB_CheckedChanged(object sender, System.EventArgs e) {
            GameForm.gametype = 4;
            GameForm.N = 9;
            // panel3 is enabled on any change of sudokuRB, including when it is unchecked, and
            // nothing in this form disables it again.
            panel3.Enabled = true;
        }

        /// <summary>
        /// определяет тип игры, на которой сделан выбор
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void brainRB_CheckedChanged(object sender, System.EventArgs e) {
            // Sets only gametype; N keeps the value left by the previously chosen type.
            GameForm.gametype = 5;
        }

        /// <summary>
        /// выбор легтко устанавливает количество видимых ячеек на ЛЕГКО
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void easyRB_CheckedChanged(object sender, System.EventArgs e) {
            // The difficulty handlers store 26, 23 and 19; like the other handlers they do not
            // test Checked and run on both checking and unchecking.
            GameForm.difficulty = 26;
        }

        /// <summary>
        /// выбор средней сложности устанавливает количество видимых ячеек на СРЕДНИЙ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mediumRB_CheckedChanged(object sender, System.EventArgs e) {
            GameForm.difficulty = 23;
        }

        /// <summary>
        /// выбор сложно устанавливает количество видимых ячеек на СЛОЖНО
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hardRB_CheckedChanged(object sender, System.EventArgs e) {
            GameForm.difficulty = 19;
        }
    }
}
