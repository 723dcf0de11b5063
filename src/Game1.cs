using System;
using System.Windows.Forms;
using System.Drawing;

namespace Krest
{
	/// <summary>
	/// Клетка игрового поля.
	/// </summary>
	public class Game1 : PictureBox
	{
		/// <summary>
		/// Рисунок пустой клетки.
		/// </summary>
		Bitmap cl; 
		/// <summary>
		/// Рисунок установленного крестика.
		/// </summary>
		Bitmap cr; 
		/// <summary>
		/// Рисунок установленного нолика.
		/// </summary>
		Bitmap ou; 
		
		/// <summary>
		/// Рисунок пустой клетки для игры первого типа.
		/// </summary>
		Bitmap CLEAR = Krest.Properties.Resources.g1_clear;
		/// <summary>
		/// Рисунок крестика для игры первого типа.
		/// </summary>
		Bitmap CROSS = Krest.Properties.Resources.g1_cross;
		/// <summary>
		/// Рисунок нолика для игры первого типа.
		/// </summary>
		Bitmap OUTER = Krest.Properties.Resources.g1_outer;
		
		/// <summary>
		/// Рисунок пустой клетки для игры на 5.
		/// </summary>
		Bitmap CLEAR5 = Krest.Properties.Resources.g2_clear;
		/// <summary>
		/// Рисунок крестика для игры на 5.
		/// </summary>
		Bitmap CROSS5 = Krest.Properties.Resources.g2_cross;
		/// <summary>
		/// Рисунок нолика для игры на 5.
		/// </summary>
		Bitmap OUTER5 = Krest.Properties.Resources.g2_outer;
		
		/// <summary>
		/// Хранит состояние клетки.
		/// </summary>
		public int mean;
		/// <summary>
		/// Координаты клетки.
		/// </summary>
		public Point coord;
		/// <summary>
		/// Был ли сделан уже ход в этую клетку или нет.
		/// </summary>
		public bool xod_byl;
		
		/// <summary>
		/// Конструктор по умолчанию.
		/// </summary>
		public Game1()
		{
			mean = 0;
			coord = new Point(0, 0);
			xod_byl = false;
			Image = Pic();
		}
		
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="m">
		/// Состояние создаваемой клетки.
		/// </param>
		public Game1(int m)
		{
			mean = m;
			coord = new Point(0, 0);
			xod_byl = false;
			Image = Pic();
		}
		
		/// <summary>
		/// Перезаполняет клетку.
		/// </summary>
		public void MakeDef()
		{
			mean = 0;
			xod_byl = false;
			Image = Pic();
		}
		
		/// <summary>
		/// Выбирает рисунок для клетки.
		/// </summary>
		/// <returns>
		/// Рисунок клетки.
		/// </returns>
		Image Pic()
		{
			// For a game type other than 1 or 2 the pictures stay as before, and in a fresh cell
			// they are still null, so new Bitmap fails.
			switch (GameForm.gametype)
			{
				case 1:
					cl = CLEAR;
					cr = CROSS;
					ou = OUTER;
					break;
				case 2:
					cl = CLEAR5;
					cr = CROSS5;
					ou = OUTER5;
					break;
			}
			// A state other than 0, 1 or 5 leaves the current image unchanged.
			if (mean == 0)
			{
				// Each cell gets its own copy of the resource picture rather than sharing it.
				Image = new Bitmap(cl);
			}
			else
			{
				if (mean == 1)
				{
					Image = new Bitmap(cr);
				}
				if (mean == 5)
				{
					Image = new Bitmap(ou);
				}
			}
			return Image;
		}
		
		/// <summary>
		/// Меняет рисунок клетки.
		/// </summary>
		public void ChangePic()
		{
			switch (GameForm.gametype)
			{
				case 1:
					cl = CLEAR;
					cr = CROSS;
					ou = OUTER;
					break;
				case 2:
					cl = CLEAR5;
					cr = CROSS5;
					ou = OUTER5;
					break;
			}
			// The picture follows the current turn, not the stored state, so the turn must not
			// change between setting the state and this call.
			if (GameForm.turn)
			{
				Image = new Bitmap(cr);
			}
			else
			{
				Image = new Bitmap(ou);
			}
		}
		
		/// <summary>
		/// Меняет рисунок на другой.
		/// </summary>
		/// <param name="im">
		/// Устанавливаемое изображение.
		/// </param>
		public void ChangePicTo(Image im)
		{
			Image = im;
		}
		
		/// <summary>
		/// Ход в клетку.
		/// </summary>
		/// <param name="g">
		/// Тип игры (заменяется текущим типом игры).
		/// </param>
		public void Xod(int g)
		{
			// The argument is ignored and replaced with the current game type.
			g = GameForm.gametype;
			if (GameForm.turn)
			{
				// State 1 marks a cross and 5 a nought; Pic relies on the same codes.
				mean = 1;
			}
			else
			{
				mean = 5;
			}
			switch (g)
			{
				case 1:
					if (!xod_byl)
					{
						ChangePic();
						// The cell is locked only when the check reports no finished game; after a
						// winning move it stays enabled and unmarked.
						if (!GameForm.CheckTheGame(GameForm.ob))
						{
							xod_byl = true;
							this.Enabled = false;
						}
					}
					break;
				case 2:
					if (!xod_byl)
					{
						ChangePic();
						if (!GameForm.CheckTheGame5(GameForm.ob))
						{
							xod_byl = true;
							this.Enabled = false;
						}
					}
					break;
			}
            // Only moves on a 3x3 or 5x5 board are recorded: the restart button and the counter
            // of the arrow puzzle are cells too.
            if (g == 1 || g == 2)
            {
                GameForm.history[GameForm.history_st] = coord;
                GameForm.history_st++;
            }
		}
		
		/// <summary>
		/// Игровые действия.
		/// </summary>
		/// <param name="e">
		/// Параметры события.
		/// </param>
		protected override void OnClick(EventArgs e)
		{
            // The move is made before the base handler raises Click, so Click subscribers see the
            // cell already updated.
            Xod(GameForm.gametype);
			base.OnClick(e);
		}
	}
}
