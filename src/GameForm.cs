/*
 * Hosts several small games on one form: a 3 x 3 or 5 x 5 board scored by rows, columns and
 * diagonals, a 9 x 9 sudoku grid with a digit bar, and a seven-slot puzzle in which arrows step or
 * jump into the one empty slot. GameForm_Load hooks the page arrows and calls StartTheGame.
 * StartTheGame lays out the shared header through start(), then, by the static gametype, sets
 * spacing, origin and cell size before calling Game1SetUp, SudokuSetUp or BrainSetUp. Boards,
 * flags and the restart button are static fields, so the Brain and suBT controls reach them
 * through GameForm, and their state outlives a single form. GameForm_Closed resets set_up_complete
 * and unhooks the restart button so the next form starts from scratch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Krest
{
	/// <summary>
	/// One slot of the seven-slot puzzle. direct is -1 for an up arrow, 0 for the empty slot and 1
	/// for a down arrow, and tag is its index in GameForm.bo. A click moves its own arrow through
	/// Xod and only then raises Click, so GameForm's counting handler sees the board after the
	/// move.
	/// </summary>
	public class Brain:PictureBox
	{
		private int direct;
		private int tag;

		/// <summary>
		/// Pic assigns these three bitmaps directly, while Xod and ToClear give a slot a new Bitmap
		/// built from them.
		/// </summary>
		Bitmap DownArrow = Properties.Resources.g5_down;
		Bitmap UpArrow=Properties.Resources.g5_up;
		Bitmap Clear = Properties.Resources.g5_clear;

		public Brain()
		{
			direct = 0;
			tag = -1;
			Image = Pic();
		}

		/// <summary>
		/// t is one-based: BrainSetUp passes x + 1 for array slot x, so tag ends up equal to the
		/// slot's index in bo. The default constructor's tag of -1 matches no slot.
		/// </summary>
		public Brain(int d,int t)
		{
			direct = d;
			tag = (t-1);
			Image = Pic();
		}

		public void MakeDef()
		{
			direct = 0;
			tag = -1;
			this.Image = Pic();
		}

		/// <summary>
		/// Sets Image for the current direct and returns it, so the callers' own assignment repeats
		/// the same value. A direct outside -1..1 leaves the current image in place.
		/// </summary>
		private Image Pic()
		{
			switch (direct)
			{
				case -1: Image = UpArrow;
					break;
				case 0: Image = Clear;
					break;
				case 1: Image = DownArrow;
					break;
			}
			return this.Image;
		}

		/// <summary>
		/// Empties this slot. tag is left unchanged, so the slot keeps its place in bo.
		/// </summary>
		private void ToClear()
		{
			this.Image = new Bitmap(Clear);
			direct = 0;
		}

		/// <summary>
		/// Xod reads GameForm.bo, so BrainSetUp must fill it before the first click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			Xod(GameForm.bo);
			base.OnClick(e);
		}
		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
		}

		/// <summary>
		/// Acts on b[tag], so bo must hold this control at index tag. Example on the starting board
		/// (down, down, down, empty, up, up, up): clicking slot 2 finds slot 3 empty, clears slot 2
		/// and turns slot 3 into a down arrow. Clicking slot 4 next finds slot 3 full and slot 2
		/// empty, so it jumps over slot 3 to slot 2.
		/// </summary>
		public void Xod(Brain[] b)
		{
			GameForm.restart_button.Enabled = true;
			// The empty slot (direct 0) never moves. An arrow with no empty slot within two steps
			// in its direction, the board's end included, does nothing, but the restart button is
			// already enabled.
			switch(direct)
			{
				case 0:
				{ return; }
				case -1:
					{
						// Moving up takes the neighbour above if it is empty, otherwise jumps one
						// arrow to the slot two above. tag is the index in b, so a slot above
						// index 0 is not looked at.
						if(tag > 0 && b[tag-1].direct == 0)
						{
							b[tag].ToClear();
							b[tag-1].Image = new Bitmap(UpArrow);
							b[tag-1].direct = -1;
							return;
						}
						else if(tag > 1 && b[tag-2].direct == 0)
						{
							b[tag].ToClear();
							b[tag-2].Image = new Bitmap(UpArrow);
							b[tag-2].direct = -1;
							return;
						}
					}
					break;
				case 1:
					{
						// Moving down mirrors the up case: step to tag+1 if empty, else jump to
						// tag+2, within the seven-slot board.
						if(tag < b.Length-1 && b[tag+1].direct == 0)
						{
							b[tag].ToClear();
							b[tag+1].Image = new Bitmap(DownArrow);
							b[tag+1].direct = 1;
							return;
						}
						else if(tag < b.Length-2 && b[tag+2].direct == 0)
						{
							b[tag].ToClear();
							b[tag+2].Image = new Bitmap(DownArrow);
							b[tag+2].direct = 1;
						}
					}
					break;
			}
		}
	}

	/// <summary>
	/// A digit button under the sudoku grid. amount is the digit it enters: suBT(a) stores a + 1,
	/// so the buttons built for x 0..8 carry 1..9. The default constructor gives 0 and a blank
	/// image.
	/// </summary>
	public class suBT:PictureBox
	{
		public int amount;

		public suBT()
		{
			amount = 0;
			Image = Krest.Properties.Resources.g5_clear;
		}

		public suBT(int a)
		{
			amount = a+1;
			Image = Krest.Properties.Resources.GetSu(a+1);
		}

		public void DisableThis()
		{
			this.Enabled = false;
		}

		/// <summary>
		/// While pressed, the button shrinks from 15 to 12 px and shows its pressed picture.
		/// Refresh paints this before the mouse is released.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			this.Size = new Size(12,12);
			Image = Krest.Properties.Resources.GetSuBTPressed(amount);
			this.Refresh();
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Restores the size and picture, then copies both the image and the digit into the cell at
		/// GameForm.now_playing. That cell must therefore be set before a button is released;
		/// SudokuSetUp leaves it at (0,0).
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.Size = new Size(15,15);
			Image = Krest.Properties.Resources.GetSu(amount);
			GameForm.su[GameForm.now_playing.X][GameForm.now_playing.Y].Image = Image;
			GameForm.su[GameForm.now_playing.X][GameForm.now_playing.Y].num = amount;
			base.OnMouseUp(e);
		}
	}

	public class GameForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Picks the header image in StartTheGame: 1 and 2 each have their own image, and any other
		/// value shows the error image. It also gates ChangeTurn, which flips turn only for 1 and
		/// 2.
		/// </summary>
		public static int game_mode = 1;

		/// <summary>
		/// Selects what StartTheGame builds: 1 a 3 x 3 board, 2 a 5 x 5 board, 3 a message and
		/// close, 4 sudoku, 5 the arrow puzzle.
		/// </summary>
		public static int gametype = 1;

		private Krest.MainForm _mf = null;

		private Krest.Options _op = null;

        public static bool game_is_over = false;

		public static string winner_is = "";

        /// <summary>
        /// At 0, Game1SetUp builds the board anew; at 1, it only resets it. GameForm_Closed and
        /// BrainSetUp both put it back to 0.
        /// </summary>
        public static int set_up_complete = 0;

        /// <summary>
        /// sdvig, size, ptX and ptY describe the current layout: the distance between cell origins,
        /// the cell edge and the top-left origin. StartTheGame sets them per game before any setup
        /// method reads them.
        /// </summary>
        private static int sdvig = 0;
        
		private static int size = 0;

        private static int ptX = 0;

        private static int ptY = 0;

        public static bool turn = true;

        /// <summary>
        /// pic_Click compares winner_is with cross and outer by value, so these strings also serve
        /// as result codes.
        /// </summary>
        public static string cross = "Крестики выиграли"; 

        public static string outer = "Нолики выиграли";

        /// <summary>
        /// The board edge: 3 or 5 for Game1SetUp, 9 for SudokuSetUp.
        /// </summary>
        public static int N = 3;

        private System.Windows.Forms.PictureBox topPIC = new System.Windows.Forms.PictureBox();

        private System.Windows.Forms.PictureBox rightArrow = new System.Windows.Forms.PictureBox();

        private System.Windows.Forms.PictureBox leftArrow = new System.Windows.Forms.PictureBox();
		
		/// <summary>
		/// Counts down clicks on the puzzle slots. BrainSetUp resets it to 15, and brainPIC_Click
		/// asks its question when it reaches 0.
		/// </summary>
		public static int win_combination = 15;

		/// <summary>
		/// The number of clues GenerateTable places.
		/// </summary>
		public static int difficulty = 30;
		//сложность игры судоку

		public static Game1[][] ob;

		/// <summary>
		/// history holds board cells and history_st how many are in use. Game1SetUp's reset path
		/// restores just those cells and sets history_st back to 0.
		/// </summary>
		public static Point[] history = new Point[25];

		/// <summary>
		/// Counts puzzle rounds. 0 marks the first BrainSetUp of a game, and the counter picture
		/// shows the current value.
		/// </summary>
		public static int num_of_attempts;

		public static int history_st=0;

		/// <summary>
		/// The seven puzzle slots in board order; Brain.Xod indexes it by tag.
		/// </summary>
		public static Brain[] bo = new Brain[7];

		/// <summary>
		/// restart_button and counter are static, so they outlive the form. BrainSetUp adds the
		/// restart handlers only on the first round, and GameForm_Closed removes them.
		/// </summary>
		public static Game1 restart_button = new Game1(-1);

		static Game1 counter = new Game1(-1);

		/// <summary>
		/// Indexed [x][y], with x the column on screen; SudokuSetUp makes the inner arrays.
		/// </summary>
		public static Sudoku[][] su= new Sudoku[9][]; 

		public static System.Windows.Forms.PictureBox ramka = new System.Windows.Forms.PictureBox();

		public static System.Windows.Forms.PictureBox hintPB = new System.Windows.Forms.PictureBox();

		public static bool hint = false;

		public static int hintPressed = 0;
		
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// The sudoku cell that suBT writes to on mouse up.
		/// </summary>
		public static Point now_playing;

		/// <summary>
		/// The nine digit buttons; the one at index x enters digit x + 1.
		/// </summary>
		public static suBT[] suBUT = new suBT[9];

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Gives the maximised form a 240 x 320 client area covered by pictureBox1. It also hooks
		/// Load and Closed, where game setup and teardown begin.
		/// </summary>
		public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Krest.GameForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 320);
            // 
            // GameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "GameForm";
            this.Text = "GameForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.GameForm_Closed);
            this.Load += new System.EventHandler(this.GameForm_Load);
            this.ResumeLayout(false);

		}

		public GameForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the caller's main form; ShowMF replaces it when this form closes.
		/// </summary>
		public GameForm(Krest.MainForm mf)
		{
			InitializeComponent();
			this._mf = mf;
		}

		public GameForm(Krest.Options op)
		{
			InitializeComponent();
			this._op = op;
		}

		/// <summary>
		/// The local _op hides the field of the same name, so the field keeps the value set by the
		/// constructor. The dialog is modal and is disposed once it returns.
		/// </summary>
		private void ShowOptions()
		{
			Krest.Options _op = new Krest.Options(this);
			_op.ShowDialog();
			_op.Dispose();
		}

		private void ShowMF()
		{
			this._mf = new Krest.MainForm(this);
		}

		private void GameForm_Load(object sender, System.EventArgs e)
		{
			// The arrows are hooked once per form: the left arrow runs StartTheGame again.
			rightArrow.MouseDown += new MouseEventHandler(rightArrow_MouseDown);
			rightArrow.MouseUp += new MouseEventHandler(rightArrow_MouseUp);
			leftArrow.MouseDown += new MouseEventHandler(leftArrow_MouseDown);
			leftArrow.MouseUp += new MouseEventHandler(leftArrow_MouseUp);
			StartTheGame();
		}

		private void GameForm_Closed(object sender, System.EventArgs e)
		{
			// Resetting set_up_complete makes the next GameForm build its boards from scratch,
			// because that value is static and shared. The close box and the right arrow both
			// end here.
			set_up_complete = 0;
			// The restart button is static and is hooked again by the next BrainCrash form.
			restart_button.MouseDown -= new MouseEventHandler(restart_button_MouseDown);
			restart_button.MouseUp -= new MouseEventHandler(restart_button_MouseUp);
			ShowMF();
		}

		/// <summary>
		/// Closing runs GameForm_Closed, which resets the shared state.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			StartTheGame();
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			ShowOptions();
		}

		/// <summary>
		/// Both modes flip turn the same way; any other game_mode leaves turn as it is.
		/// </summary>
		private void ChangeTurn()
		{
			switch(game_mode)
			{
				case 1: 
				{
					if(turn)
						turn = false;
					else
						turn = true;
					break;
				}
				case 2:
				{
					if(turn)
						turn = false;
					else
						turn = true;
					break;
				}
			}
		}

		/// <summary>
		/// Both loops use ob.Length, so ob must be the square N x N array that Game1SetUp builds,
		/// and not null.
		/// </summary>
		private static void BlockArray()
		{
			for(int x=0;x<ob.Length;x++)
			{
				for(int y=0;y<ob.Length;y++)
				{
					ob[x][y].Enabled = false;
				}
			}
		}

		private static void ReleaseArray()
		{
			for(int x=0;x<ob.Length;x++)
			{
				for(int y=0;y<ob.Length;y++)
				{
					ob[x][y].Enabled = true;
				}
			}
		}

		/// <summary>
		/// set_up_complete 0 builds the N x N board, adds its controls and starts an empty history.
		/// Later calls reset only the cells listed in history, then enable the whole board again.
		/// </summary>
		private void Game1SetUp()
		{
			switch(set_up_complete)
			{
				case 0:
				{
					// Builds ob column by column; cell [x][y] sits at (ptX + sdvig*x, ptY +
					// sdvig*y). With the 3 x 3 layout (ptX 40, sdvig 55, size 50), the columns
					// start at 40, 95 and 150, with 5 px gaps.
					ob = new Game1[N][];
					history_st = 0;
					try
					{
						for (int x = 0;x<N;x++)
						{
							ob[x] = new Game1[N];
							for(int y=0;y < N;y++)
							{
								ob[x][y] = new Game1();
								ob[x][y].coord = new Point(x,y);
								ob[x][y].Size = new Size(size,size);
								ob[x][y].Location = new Point(ptX + sdvig * x, ptY + sdvig * y);
								// Each cell's Click runs pic_Click, which flips turn and shows the
								// result once game_is_over is set.
								ob[x][y].Click += new EventHandler(this.pic_Click);
								this.Controls.Add(ob[x][y]);
								ob[x][y].BringToFront();
							}
						}
					}

					catch (NullReferenceException)
					{
						MessageBox.Show("Ошибка расстановки");
					}
					catch(IndexOutOfRangeException)
					{
						MessageBox.Show("Вылет по индексу в Game1Process, Error!!!");
					}
					// Set even when a build step threw, so the next call takes the reset path.
					set_up_complete = 1;
					break;
				}
				case 1:
				{
					try
					{
						for(int z=0;z<history_st;z++)
						{
							// Only cells recorded in history are restored by MakeDef. Every other
							// cell is just re-enabled by ReleaseArray.
							ob[history[z].X][history[z].Y].MakeDef();
						}
						history_st = 0;
						ReleaseArray();
					}
					catch(StackOverflowException)
					{
						MessageBox.Show("fsdfs");
					}
					this.Refresh();
					break;
				}
			}
		}

		/// <summary>
		/// Scores a 3 x 3 board from each cell's mean: a row, column or diagonal summing to 3 makes
		/// cross the winner, and one summing to 15 makes outer the winner. A win, or a running
		/// board total of 25 or 29, blocks the board, sets game_is_over and winner_is, and returns
		/// true. The anti-diagonal index 2 - x fits N = 3.
		/// </summary>
		public static bool CheckTheGame(Game1[][] obT)
		{
			int stalemate3 = 25;
			int stalemate4 = 29;
			try
			{
				int line3=0,line4=0,diag13=0,diag14=0,full_amount=0;

				// line3 sums column x (same first index) and line4 sums row x; both restart at 0
				// after each x, while full_amount carries over all columns. The checks run after
				// every cell, on the partial sums.
				for(int x=0;x < obT.Length;x++)
				{
					diag13 += obT[x][x].mean;
					diag14 += obT[x*(-1) + 2][x].mean;

					for(int y=0;y < obT.Length;y++)
					{
						line3 += obT[x][y].mean;
						full_amount += obT[x][y].mean;
						line4 += obT[y][x].mean;
						if(line3 == 3 || line4 == 3 || diag13 == 3 || diag14 == 3)
						{
							winner_is = cross;
							game_is_over = true;
						}
						if(line3 == 15 || line4 == 15 || diag13 == 15 || diag14 == 15)
						{
							winner_is = outer;
							game_is_over = true;
						}
					}

					if(game_is_over)
					{
						BlockArray();
						return true;
					}

					line3 = 0;
					line4 = 0;
					// The stalemate test runs after each column, on the total of the columns seen
					// so far.
					if(full_amount == stalemate3 || full_amount == stalemate4)
					{
						BlockArray();
						game_is_over = true;
						winner_is = "Ничья";
						return true;
					}
				}
			}
			catch(IndexOutOfRangeException)
			{
				MessageBox.Show("Вылет из массива в CheckTheGame, Error!!!");
			}
			return false;
		}

		/// <summary>
		/// Flips turn on every cell click. game_is_over is read here but set by CheckTheGame or
		/// CheckTheGame5, which this handler does not call. Once it is set, the handler blocks the
		/// board and shows the header picture matching winner_is.
		/// </summary>
		private void pic_Click(object sender, EventArgs e)
		{
			ChangeTurn();

			if(game_is_over)
			{
				BlockArray();
				if(winner_is == cross)
				{
					topPIC.Image = Properties.Resources.g12_winneris_cross;
					topPIC.Refresh();
				}
				if(winner_is == outer)
				{
					topPIC.Image = Properties.Resources.g12_winneris_outer;
					topPIC.Refresh();
				}
				if(winner_is == "Ничья")
				{
					topPIC.Image = Properties.Resources.g12_winneris_withdraw;
					topPIC.Refresh();
				}
			}
		}

		/// <summary>
		/// Scores a 5 x 5 board with four in a line: sums of 4 win for cross and 20 for outer, and
		/// a running board total of 73 or 77 gives the stalemate result. Besides rows, columns and
		/// the two long diagonals, diag15 to diag18 sum the four-cell diagonals beside them, for x
		/// 0..3.
		/// </summary>
		public static bool CheckTheGame5(Game1[][] obT)
		{
			int stalemate3 = 73;
			int stalemate4 = 77;
			try
			{
				int line3=0,line4=0,diag13=0,diag14=0,full_amount=0, diag15 = 0, diag16 = 0, diag17 = 0, diag18 = 0;

				for(int x=0;x < obT.Length;x++)
				{
					try
					{
						diag13 += obT[x][x].mean;
						diag14 += obT[x*(-1) + 4][x].mean;
						// On the five-cell diagonals the fifth cell pushes out the first, so the
						// sums cover cells 0..3 at x = 3 and cells 1..4 at x = 4.
						if(x == 4)
						{
							diag13 -= obT[0][0].mean;
							diag14 -= obT[4][0].mean;
						}
						// At x = 4 the index x + 1 is 5, so obT[4][5] throws and the empty catch
						// below skips the rest of this block. The long-diagonal sums are still
						// checked in the row loop.
						diag15 += obT[x][x+1].mean;
						diag16 += obT[x*(-1) + 3][x].mean;
						diag17 += obT[4-x][x+1].mean;
						diag18 += obT[x+1][x].mean;
						if(diag15 == 4 || diag16 == 4 || diag17 == 4 || diag18 == 4 || diag13 == 4 || diag14 == 4)
						{
							winner_is = cross;
							game_is_over = true;
						}
						if(diag15 == 20 || diag16 == 20 || diag17 == 20 || diag18 == 20 || diag13 == 20 || diag14 == 20)
						{
							winner_is = outer;
							game_is_over = true;
						}
					}
					catch(IndexOutOfRangeException)
					{}

					for(int y=0;y < obT.Length;y++)
					{
						line3 += obT[x][y].mean;
						full_amount += obT[x][y].mean;
						line4 += obT[y][x].mean;
						// Likewise a row or column wins with its first four or its last four cells.
						if(y == 4)
						{
							line3 -= obT[x][0].mean;
							line4 -= obT[0][x].mean;
						}
						if(line3 == 4 || line4 == 4 || diag13 == 4 || diag14 == 4)
						{
							winner_is = cross;
							game_is_over = true;
						}
						if(line3 == 20 || line4 == 20 || diag13 == 20 || diag14 == 20)
						{
							winner_is = outer;
							game_is_over = true;
						}
					}

					if(game_is_over)
					{
						BlockArray();
						return true;
					}

					line3 = 0;
					line4 = 0;
					if(full_amount == stalemate3 || full_amount == stalemate4)
					{
						BlockArray();
						game_is_over = true;
						winner_is = "Ничья";
						return true;
					}
				}
			}
			catch(IndexOutOfRangeException)
			{
				MessageBox.Show("Вылет из массива в CheckTheGame, Error!!!");
			}
			return false;
		}

		/// <summary>
		/// On the first call (num_of_attempts 0) it creates the restart button and the counter and
		/// hooks their events once. Later calls only advance the counter and show a message at 5,
		/// 12 and 20 tries; the 20th closes the form. Both paths then take the old slots off the form
		/// and add seven fresh ones: three down arrows, an empty slot and three up arrows.
		/// </summary>
		public void BrainSetUp()
		{
			// Stays disabled until a slot is clicked, since Brain.Xod enables it on any slot
			// click.
			restart_button.Enabled = false;
			win_combination = 15;
			switch(set_up_complete)
			{
				case 0:{
					if(num_of_attempts == 0)
					{
						num_of_attempts++;
                        restart_button.Size = new Size(50, 50);
                        restart_button.Location = new Point(20, 220);
                        restart_button.ChangePicTo(Krest.Properties.Resources.g5_restart_button);
                        restart_button.MouseDown += new MouseEventHandler(restart_button_MouseDown);
                        restart_button.MouseUp += new MouseEventHandler(restart_button_MouseUp);
                        restart_button.Enabled = false;
                        this.Controls.Add(restart_button);
                        restart_button.BringToFront();

                        counter.Location = new Point(204, 9);
                        counter.Size = new Size(27, 25);
                        counter.Image = Krest.Properties.Resources.g5_counter_01;
                        this.Controls.Add(counter);
                        counter.BringToFront();
					}
					else
					{
						num_of_attempts++;
						// GetG5 receives the round number after the increment, so the second round
						// shows counter picture 2, and so on.
						counter.Image = Krest.Properties.Resources.GetG5(num_of_attempts);
						counter.Refresh();
						switch(num_of_attempts)
						{
							case 5: MessageBox.Show("Эй, я начинаю за тебя волноваться!");
							break;
							case 12: MessageBox.Show("Ты вообще понимаешь, что от тебя здесь требуется?");
							break;
							case 20: MessageBox.Show("Сегодня не твой день, извини");
								Close();
							break;
						}
					}

					// Only the controls still held in bo are removed; the loops below fill all
					// seven indices again.
					foreach(Brain old in bo) this.Controls.Remove(old);
					try
					{
						// Slots 0..2 get down arrows, slot 3 is empty and slots 4..6 get up
						// arrows. Each Brain receives x + 1, so its tag equals x. With ptY 10 and
						// sdvig 40, the slots start at y 10, 50 and so on up to 250.
						for(int x=0;x<3;x++)
						{
							bo[x] = new Brain(1,x+1);
							bo[x].Size = new Size(size,size);
							bo[x].Location = new Point(ptX,ptY + x*sdvig);
							bo[x].Click += new EventHandler(brainPIC_Click);
							this.Controls.Add(bo[x]);
							bo[x].BringToFront();
						}
						bo[3] = new Brain(0,4);
						bo[3].Size = new Size(size,size);
						bo[3].Location = new Point(ptX,ptY + 3*sdvig);
						bo[3].Click += new EventHandler(brainPIC_Click);
						this.Controls.Add(bo[3]);
						bo[3].BringToFront();
						for(int x=4;x < 7;x++)
						{
							bo[x] = new Brain(-1,x+1);
							bo[x].Size = new Size(size,size);
							bo[x].Location = new Point(ptX,ptY + x*sdvig);
							bo[x].Click += new EventHandler(brainPIC_Click);
							this.Controls.Add(bo[x]);
							bo[x].BringToFront();
						}
					}
			
					catch(IndexOutOfRangeException)
					{
						MessageBox.Show("BrainSetUp()");
					}
					// Leaves set_up_complete at 0, so later rounds take this same path. The case 1
					// branch runs only when Game1SetUp has left it at 1.
					set_up_complete = 0;
					break;
				}
				case 1:
				{
					for (int x=0;x < bo.Length;x++)
					{
						bo[x].MakeDef();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Shows the pressed picture; the round restarts on release.
		/// </summary>
		private void restart_button_MouseDown(object sender,MouseEventArgs e)
		{
			restart_button.ChangePicTo(Krest.Properties.Resources.g5_restart_button_pressed);
			restart_button.Refresh();
		}
		private void restart_button_MouseUp(object sender,MouseEventArgs e)
		{
			restart_button.ChangePicTo(Krest.Properties.Resources.g5_restart_button);
			restart_button.Refresh();
			// bo is refilled with blank slots, then BrainSetUp counts a new round and builds the
			// start layout again.
			for(int x=0;x < bo.Length;x++)
			{
				bo[x] = new Brain();
			}
			BrainSetUp();
		}

		/// <summary>
		/// Runs after Brain.OnClick has moved the arrow, and every click counts, moved or not. At
		/// the 15th click since the last round, the player chooses: Yes closes the form, No starts
		/// a new round, which also advances the counter.
		/// </summary>
		void brainPIC_Click(object sender,EventArgs e)
		{
			win_combination--;
			if(win_combination == 0)
			{
				DialogResult dr = MessageBox.Show("Ну, что? Чувствуешь себя умнее?","",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
				if(dr == DialogResult.Yes)
				{
					MessageBox.Show("Ну, и правильно!");
					Close();
				}
				else
				{
					MessageBox.Show("В таком случае, закрепим материал!");
					BrainSetUp();
				}
			}
		}

		/// <summary>
		/// The board is 9 x 9 with a row of nine digit buttons below it. The clues are filled on
		/// the form's own thread, since they are its controls.
		/// </summary>
		public void SudokuSetUp()
		{
			// butX equals the ptX that StartTheGame sets for sudoku, and the buttons use the same
			// sdvig, so button x sits under column x at y 220.
			int butX = 45;
			int butY = 220;
			
			// A 17 px picture placed one pixel up and left of cell (0,0), 2 px larger than a 15 px
			// sudoku cell, so it frames that cell; it starts hidden.
			ramka.Visible = false;
			ramka.Size = new Size(17,17);
			ramka.Location = new Point(ptX - 1,ptY - 1);
			now_playing = new Point();
			ramka.Image = Krest.Properties.Resources.g4_ramka;
			this.Controls.Add(ramka);
			ramka.BringToFront();

			hintPB.Size = new Size(80,20);
			hintPB.Location = new Point(5,259);
			hintPB.Image = Krest.Properties.Resources.g4_help_off;
			hint = false;
			// hintPB is static and outlives the form, so its static handler is hooked only once.
			hintPB.Click -= new EventHandler(hintPB_Click);
			hintPB.Click += new EventHandler(hintPB_Click);
			this.Controls.Add(hintPB);
			hintPB.BringToFront();

			try
			{
				for(int x=0;x<N;x++)
				{
					// su and suBUT are static and keep their controls from an earlier game, so
					// those controls are taken off the form before new ones are made.
					if(su[x] != null) foreach(Sudoku old in su[x]) this.Controls.Remove(old);
					su[x] = new Sudoku[N];
					this.Controls.Remove(suBUT[x]);
					suBUT[x] = new suBT(x);
					suBUT[x].Size = new Size(size,size);
					suBUT[x].Location = new Point(butX + sdvig*x,butY);
					suBUT[x].MouseDown +=new MouseEventHandler(this.sudokuBUT_MouseDown);
					suBUT[x].MouseUp += new MouseEventHandler(this.sudokuBUT_MouseUp);
					this.Controls.Add(suBUT[x]);
					suBUT[x].BringToFront();
					for(int y=0;y < N;y++)
					{
						su[x][y] = new Sudoku();
						su[x][y].pt = new Point(x,y);
						su[x][y].Size = new Size(size,size);
						su[x][y].Location = new Point(ptX + sdvig*x,ptY + sdvig*y);
						su[x][y].Click += new EventHandler(this.sudokuPIC_Click);
						this.Controls.Add(su[x][y]);
						su[x][y].BringToFront();
					}
				}
			}
			catch(NullReferenceException)
			{
				MessageBox.Show("Ошибка расстановки");
			}
			// GenerateTable reads all 81 cells, so it runs only after the loop has built them.
			GenerateTable();
		}

		/// <summary>
		/// Places random digits 1..9 in cells 0..8 until difficulty clues remain. A digit that
		/// clashes with its row, column or 3x3 box is removed again, and complete is not counted.
		/// </summary>
		private static void GenerateTable()
		{
			int one=0,two=0;
			Clean();
			int complete = 0;
			while(complete < difficulty)
			{
				Random xrnd = new Random();
				Random yrnd = new Random();
				Random grnd = new Random();
				
				bool bb = false;
				// Example: NextDouble 0.57 gives x 57, then 7; 0.31 gives y 620, then 0; 0.0417
				// gives g 1251, then 1. Cell [7][0] would then get digit 1.
				int x = (int)(xrnd.NextDouble() * 100 % 100);
				int y = (int)(yrnd.NextDouble() * 2000 % 2000);
				int g = (int)(grnd.NextDouble() * 30000 % 30000);
				// Each value is reduced to 0..9. A 9 on x or y, or a digit of 0, throws the
				// attempt away.
				x %= 10;
				y %= 10;
				g %= 10;
				if(x!=9 && y!=9 && g!=0 && su[x][y].num==0)
				{
					// These controls were created on the UI thread, and SudokuSetUp runs this there.
					su[x][y].num = g;
					su[x][y].pt = new Point(x,y);
					su[x][y].Pic(2);
					su[x][y].Enabled = false;
					bb =true;
					complete++;

					// one and two are the top-left of the 3x3 box holding the cell. x 7 gives one
					// 6 and y 4 gives two 3, so the box spans x 6..8 and y 3..5.
					switch (x)
					{
						case 0:
						case 1:
						case 2:
							one = 0; break;
						case 3:
						case 4:
						case 5:
							one = 3; break;
						case 6:
						case 7:
						case 8:
							one = 6; break;
					}
					switch (y)
					{
						case 0:
						case 1:
						case 2:
							two = 0; break;
						case 3:
						case 4:
						case 5:
							two = 3; break;
						case 6:
						case 7:
						case 8:
							two = 6; break;
					}

					// Each z checks one cell on the placed cell's x line and one on its y line,
					// and repeats the box scan. A clash clears the cell, re-enables it and sets bb
					// to false.
					for(int z=0;z < 9;z++)
					{
						if(su[x][z].num==su[x][y].num && z != y)
						{
							su[x][y].num = 0;
							su[x][y].Pic(2);
							su[x][y].Enabled = true;
							bb = false;
						}
						if(su[z][y].num==su[x][y].num && z != x)
						{
							su[x][y].num = 0;
							su[x][y].Pic(2);
							su[x][y].Enabled = true;
							bb = false;
						}

						for(int zx=one;zx < one+3;zx++)
						{
							for(int vy=two;vy < two+3;vy++)
							{
								// Box cells that share x or y with the placed cell are skipped,
								// since the line checks above already cover them.
								if(su[zx][vy].num==su[x][y].num && (x!=zx && y!=vy))
								{
									su[x][y].num = 0;
									su[x][y].Pic();
									su[x][y].Enabled = true;
									bb = false;
								}
							}
						}
					}
					// complete was raised when the digit was placed, so a rejected digit takes
					// that count back.
					if(!bb) complete--;
				}
			}
			MessageBox.Show("Setup complete");
		} 

		/// <summary>
		/// Needs a 9 x 9 su with every cell built; it clears each digit and redraws the cell.
		/// </summary>
		private static void Clean()
		{
			for(int x=0;x<9;x++)
				for(int y=0;y < 9;y++)
				{
					su[x][y].num = 0;
					su[x][y].Pic();
				}
		}

		/// <summary>
		/// Toggles hint and swaps hintPB between its on and off pictures. hintPressed is set to 1
		/// on every click, either way.
		/// </summary>
		private static void hintPB_Click(object sender,EventArgs e)
		{
			hintPressed = 1;
			if(hint)
			{
				hint = false;
				hintPB.Image = Krest.Properties.Resources.g4_help_off;
			}
			else
			{
				hint = true;
				hintPB.Image = Krest.Properties.Resources.g4_help_on;
			}
			hintPB.Refresh();
		}

		void sudokuPIC_Click(object sender,EventArgs e)
		{
		}
		void sudokuBUT_MouseDown(object sender,MouseEventArgs e)
		{
		}

		void sudokuBUT_MouseUp(object sender,MouseEventArgs e)
		{
		}
        
        // One background per form, since start() runs on every restart.
        PictureBox backgrnd = new PictureBox();

        /// <summary>
        /// Places the header strip, background and both page arrows at fixed positions on the 240 x
        /// 320 form, then sets their stacking: background at the back, the others in front.
        /// </summary>
        void start()
        {
            backgrnd.Image = Properties.Resources.title_backgrndMAIN;
            backgrnd.Location = new Point(0, 0);
            backgrnd.Size = new Size(240, 320);

            topPIC.Location = new Point(0, 0);
            topPIC.Size = new Size(240, 30);

            rightArrow.Image = Properties.Resources.g12_arrow_right;
            rightArrow.Location = new Point(196, 259);
            rightArrow.Size = new Size(40, 20);

            leftArrow.Image = Properties.Resources.g12_arrow_left;
            leftArrow.Location = new Point(149, 259);
            leftArrow.Size = new Size(40, 20);

            Controls.Add(topPIC);
            Controls.Add(backgrnd);
            Controls.Add(rightArrow);
            Controls.Add(leftArrow);

            backgrnd.SendToBack();
            topPIC.BringToFront();
            rightArrow.BringToFront();
            leftArrow.BringToFront();
        }

		public void StartTheGame()
		{
            // The left arrow calls this method again; start() then adds no new controls.
            start();
            game_is_over = false;
            winner_is = "";
            turn = true;

			// Every branch sets the layout fields before calling its setup method, since
			// Game1SetUp, SudokuSetUp and BrainSetUp read them.
			switch(gametype)
			{
				case 1:
				{
					// 50 px cells 55 apart from (40, 60), so the board spans x 40 to 200.
					sdvig = 55;
					size = 50;
					ptX = 40;
					ptY = 60;
					N = 3;
					Image img;

					switch(game_mode)
					{
						case 1: img = Properties.Resources.g12_top_gVSg; break;
						case 2: img = Properties.Resources.g12_top_gVSс; break;
						default: img = Properties.Resources.g12_top_error; break;
					}
					topPIC.Image = new Bitmap(img);

					Game1SetUp();
					break;
				}
				case 2:
				{
					// 25 px cells 27 apart from (55, 80); the last column starts at 163 and ends
					// at 188.
					sdvig = 27;
					size = 25;
					ptX = 55;
					ptY = 80;
					N = 5;
					Image img; 
                    switch (game_mode)
					{
						case 1: img = Properties.Resources.g12_top_gVSg; break;
						case 2: img = Krest.Properties.Resources.g12_top_gVSс; break;
						default: img = Properties.Resources.g12_top_error; break;
					}

					Game1SetUp();
					topPIC.Image = new Bitmap(img);
					break;
				}
				case 3:
				{
					MessageBox.Show("Игра находится в стадии разработки");
					// Close runs GameForm_Closed, which resets set_up_complete and calls ShowMF.
					Close();
					break;
				}
				case 4:
				{
					// 15 px cells 16 apart from (45, 50), so the ninth column starts at 173. The
					// cell size matches the 15 px that suBT returns to on mouse up.
					ptX = 45; ptY = 50;sdvig = 16; size = 15;
					N = 9;
					topPIC.Visible = false;
					ramka.Visible = false;
					SudokuSetUp();
					break;
				}
				case 5:
				{
					sdvig = 40; ptX = 100; ptY = 10; size = 35;
					// num_of_attempts 0 sends BrainSetUp through its first-round path, which adds
					// the restart button and the counter.
					num_of_attempts = 0;
					topPIC.Visible = false;
                    // With the left arrow hidden, this mode is not restarted through StartTheGame.
                    // New rounds come from BrainSetUp, through the restart button or
                    // brainPIC_Click.
                    leftArrow.Visible = false;

					BrainSetUp();
					break;
				}
			}
		}

        void rightArrow_MouseDown(object sender, MouseEventArgs e)
        {
            rightArrow.Image = Krest.Properties.Resources.g12_arrow_right_pressed;
            rightArrow.Refresh();
        }
        void rightArrow_MouseUp(object sender, MouseEventArgs e)
        {
            rightArrow.Image = Krest.Properties.Resources.g12_arrow_right;
            rightArrow.Refresh();
            Close();
        }
        void leftArrow_MouseDown(object sender, MouseEventArgs e)
        {
            leftArrow.Image = Krest.Properties.Resources.g12_arrow_left_pressed;
            leftArrow.Refresh();
            
        }
        /// <summary>
        /// Restarts the current game in place. For the boards Game1SetUp builds, this takes the
        /// reset path, since set_up_complete is then 1.
        /// </summary>
        void leftArrow_MouseUp(object sender, MouseEventArgs e)
        {
            leftArrow.Image = Krest.Properties.Resources.g12_arrow_left;
            leftArrow.Refresh();
            StartTheGame();
           }
    }
}
