using System;
using System.Drawing;
using System.Windows.Forms;

namespace Krest
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment for dialogs and the clipboard, so Main must
    /// keep STAThread.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }

    /// <summary>
    /// One cell of the sudoku board: num 0 is empty, 1 to 9 is the digit shown, and pt is its place
    /// in GameForm.su.
    /// </summary>
    public class Sudoku : PictureBox
    {
        public int num = 0;
        public Point pt;
        public Sudoku()
        {
            num = 0;
            Image = Pic();
        }
        /// <summary>
        /// n counts from zero, so n 0 to 8 gives the digits 1 to 9; for example, n 6 gives num 7.
        /// </summary>
        public Sudoku(int n)
        {
            num = n + 1;
            Image = Pic();
        }
        /// <summary>
        /// Shows the picture for num and returns it; a num outside 0 to 9 leaves the current
        /// picture in place.
        /// </summary>
        public Image Pic()
        {
            switch (num)
            {
                case 0: this.Image = Krest.Properties.Resources.g4_clear;
                    break;
                case 1: this.Image = Krest.Properties.Resources.g4_1;
                    break;
                case 2: this.Image = Krest.Properties.Resources.g4_2;
                    break;
                case 3: this.Image = Krest.Properties.Resources.g4_3;
                    break;
                case 4: this.Image = Krest.Properties.Resources.g4_4;
                    break;
                case 5: this.Image = Krest.Properties.Resources.g4_5;
                    break;
                case 6: this.Image = Krest.Properties.Resources.g4_6;
                    break;
                case 7: this.Image = Krest.Properties.Resources.g4_7;
                    break;
                case 8: this.Image = Krest.Properties.Resources.g4_8;
                    break;
                case 9: this.Image = Krest.Properties.Resources.g4_9;
                    break;
            }
            return Image;
        }
        /// <summary>
        /// Same mapping as Pic(), but digits 1 to 9 take the "r" pictures; an empty cell still gets
        /// g4_clear.
        /// </summary>
        public Image Pic(int a)
        {
            a = 0;
            switch (num)
            {
                case 0: this.Image = Krest.Properties.Resources.g4_clear;
                    break;
                case 1: this.Image = Krest.Properties.Resources.g4_1r;
                    break;
                case 2: this.Image = Krest.Properties.Resources.g4_2r;
                    break;
                case 3: this.Image = Krest.Properties.Resources.g4_3r;
                    break;
                case 4: this.Image = Krest.Properties.Resources.g4_4r;
                    break;
                case 5: this.Image = Krest.Properties.Resources.g4_5r;
                    break;
                case 6: this.Image = Krest.Properties.Resources.g4_6r;
                    break;
                case 7: this.Image = Krest.Properties.Resources.g4_7r;
                    break;
                case 8: this.Image = Krest.Properties.Resources.g4_8r;
                    break;
                case 9: this.Image = Krest.Properties.Resources.g4_9r;
                    break;
            }
            return Image;
        }
        protected override void OnClick(EventArgs e)
        {
            GameForm.ramka.Visible = true;
            // The frame sits one pixel up and left of the cell so that it surrounds it.
            GameForm.ramka.Location = new Point(this.Location.X - 1, this.Location.Y - 1);
            // now_playing is set before the hint pass, which reads it, and before base.OnClick, so
            // Click handlers see the new cell.
            GameForm.now_playing = new Point(pt.X, pt.Y);

            // Every button is shown first and then hidden if its digit is already in the cell's
            // row or column. The 3×3 box is not checked.
            if (GameForm.hint)
            {
                for (int i = 0; i < 9; i++)
                {
                    GameForm.suBUT[i].Visible = true;
                }
                for (int i = 0; i < 9; i++)
                {
                    // A digit d maps to button d - 1; empty cells (num 0) hide nothing.
                    if (GameForm.su[GameForm.now_playing.X][i].num != 0) GameForm.suBUT[GameForm.su[GameForm.now_playing.X][i].num - 1].Visible = false;
                    if (GameForm.su[i][GameForm.now_playing.Y].num != 0) GameForm.suBUT[GameForm.su[i][GameForm.now_playing.Y].num - 1].Visible = false;
                }
            }
            else if (GameForm.hintPressed == 1)
            {
                for (int i = 0; i < 9; i++)
                {
                    GameForm.suBUT[i].Visible = true;
                }
                GameForm.hintPressed = 0;
            }
            base.OnClick(e);
        }
    }
}
