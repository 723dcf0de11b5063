/*
 * Tests game type 4 on the static 9 by 9 grid GameForm.su, where num is a cell's digit and 0 means
 * empty. The digit buttons suBUT hold digit d at index d - 1, ramka is the selection frame and
 * hintPB switches the hint. EmptyCell scans by column, then by row, and returns the first empty
 * cell, or null on a full grid.
 */
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace Krest.Tests
{
    [TestFixture]
    public class SudokuTests
    {
        static Sudoku EmptyCell()
        {
            for (int x = 0; x < 9; x++)
                for (int y = 0; y < 9; y++)
                    if (GameForm.su[x][y].num == 0) return GameForm.su[x][y];
            return null;
        }

        [Test]
        public void GenerationPlacesDifficultyCluesWithNoClash()
        {
            bool nine = false;
            // The clues go into controls of the form, so they must be set on its thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Ui.Game(4, (f, b) =>
                {
                    // Five setups run in one form: the first comes from opening it and four from
                    // left arrow presses, and each is logged once as Setup complete.
                    for (int run = 0; run < 5; run++)
                    {
                        if (run > 0) Ui.Press(Ui.Get<PictureBox>(f, "leftArrow"));
                        int clues = 0;
                        for (int x = 0; x < 9; x++)
                            for (int y = 0; y < 9; y++)
                            {
                                Sudoku c = GameForm.su[x][y];
                                if (c.num == 0) continue;
                                clues++;
                                nine |= c.num == 9;
                                // A clue is a digit from 1 to 9 that cannot be edited and that
                                // repeats nowhere in its row, its column or its 3 by 3 box.
                                Assert.That(c.num, Is.InRange(1, 9));
                                Assert.IsFalse(c.Enabled);
                                for (int z = 0; z < 9; z++)
                                {
                                    Assert.IsTrue(z == y || GameForm.su[x][z].num != c.num, "row");
                                    Assert.IsTrue(z == x || GameForm.su[z][y].num != c.num, "column");
                                    // z walks the nine cells of the box: for x 4, y 7 and z 5 this
                                    // gives su[3 + 1][6 + 2], that is su[4][8].
                                    Sudoku box = GameForm.su[x / 3 * 3 + z / 3][y / 3 * 3 + z % 3];
                                    Assert.IsTrue(box == c || box.num != c.num, "box");
                                }
                            }
                        // The number of clues must equal the difficulty setting.
                        Assert.AreEqual(GameForm.difficulty, clues);
                    }
                    Assert.AreEqual(5, b.Count("Setup complete"));
                });
            }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }
            // Collected over all five runs rather than checked per grid.
            Assert.IsTrue(nine, "9 is a clue digit");
        }

        [Test]
        public void CellThenDigitButtonWritesTheDigit()
        {
            Ui.Game(4, (f, b) =>
            {
                Sudoku cell = EmptyCell();
                Ui.Click(cell);
                // Selecting a cell puts the frame one pixel up and to the left of it. Button 6
                // then writes digit 7 and shows its picture.
                Assert.AreEqual(new Point(cell.Location.X - 1, cell.Location.Y - 1), GameForm.ramka.Location);
                Ui.Press(GameForm.suBUT[6]);
                Assert.AreEqual(7, cell.num);
                Assert.AreEqual(Ui.Resource("g4_7"), Ui.Colour(cell.Image));
            });
        }

        [Test]
        public void HintHidesRowAndColumnDigitsAndIsOffAfterASecondSetup()
        {
            Ui.Game(4, (f, b) =>
            {
                Assert.IsFalse(GameForm.hint);
                Ui.Click(GameForm.hintPB);
                Assert.IsTrue(GameForm.hint);
                Sudoku cell = EmptyCell();
                Ui.Click(cell);
                // With the hint on, a digit's button must be visible exactly when that digit is
                // missing from the selected cell's row and column; the box is not considered.
                for (int d = 1; d <= 9; d++)
                {
                    bool used = false;
                    for (int i = 0; i < 9; i++)
                        used |= GameForm.su[cell.pt.X][i].num == d || GameForm.su[i][cell.pt.Y].num == d;
                    Assert.AreEqual(!used, GameForm.suBUT[d - 1].Visible, "digit {0}", d);
                }

                Ui.Press(Ui.Get<PictureBox>(f, "leftArrow"));
                Assert.IsFalse(GameForm.hint, "a new setup leaves the hint off");
                Ui.Click(GameForm.hintPB);
                Assert.IsTrue(GameForm.hint);
                int hidden = 0;
                foreach (Sudoku[] column in GameForm.su)
                    foreach (Sudoku c in column)
                    {
                        if (c.num != 0) continue;
                        // For every empty cell, no visible digit button from an earlier setup may
                        // sit where a hidden button is. A hidden count above zero shows that the
                        // check ran.
                        Ui.Click(c);
                        foreach (suBT d in GameForm.suBUT)
                        {
                            if (d.Visible) continue;
                            hidden++;
                            foreach (Control o in f.Controls)
                                Assert.IsFalse(o is suBT && o.Visible && o.Location == d.Location, "old button under digit {0}", d.amount);
                        }
                    }
                Assert.Greater(hidden, 0);
            });
        }
    }
}
