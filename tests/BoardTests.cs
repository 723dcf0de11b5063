/*
 * Plays whole games on GameForm through Ui.Game, which sets the static game type, shows the form
 * modally and runs each body inside its message loop. The tests then read the static fields the
 * form leaves behind: the cell grid ob, winner_is, game_is_over, N and difficulty. Because that
 * state is static, some tests also check that a new form rebuilds it rather than keeping the last
 * game's.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace Krest.Tests
{
    [TestFixture]
    public class BoardTests
    {
        /// <summary>
        /// Reads the arguments as pairs of column and row into ob, so 0, 0, 1, 0 clicks ob[0][0]
        /// and then ob[1][0]. Checking Enabled first makes a move into a taken cell fail at that
        /// move.
        /// </summary>
        static void Moves(params int[] xy)
        {
            for (int i = 0; i < xy.Length; i += 2)
            {
                Game1 cell = GameForm.ob[xy[i]][xy[i + 1]];
                Assert.IsTrue(cell.Enabled, "cell {0},{1} can be played", xy[i], xy[i + 1]);
                Ui.Click(cell);
            }
        }

        static void AssertBlocked()
        {
            foreach (Game1[] column in GameForm.ob)
                foreach (Game1 cell in column)
                    Assert.IsFalse(cell.Enabled);
        }

        [Test]
        public void ThreeByThreeLineWinsAndFullBoardDraws()
        {
            Ui.Game(1, (f, b) =>
            {
                // The first click plays the cross, so crosses land on ob[0][0], ob[0][1] and
                // ob[0][2] around noughts at ob[1][0] and ob[1][1], and the fifth move completes
                // column 0.
                Moves(0, 0, 1, 0, 0, 1, 1, 1, 0, 2);
                Assert.AreEqual(GameForm.cross, GameForm.winner_is);
                AssertBlocked();
                Assert.AreEqual(Ui.Resource("g12_winneris_cross"), Ui.Colour(Ui.Get<PictureBox>(f, "topPIC").Image));
            });
            Ui.Game(1, (f, b) =>
            {
                // Nine moves fill every cell without three in a line for either side, so the
                // result is the draw text.
                Moves(0, 0, 1, 0, 2, 0, 1, 1, 0, 1, 0, 2, 2, 1, 2, 2, 1, 2);
                Assert.AreEqual("Ничья", GameForm.winner_is);
                AssertBlocked();
                Assert.AreEqual(Ui.Resource("g12_winneris_withdraw"), Ui.Colour(Ui.Get<PictureBox>(f, "topPIC").Image));
            });
        }

        [Test]
        public void FiveByFiveWinsWithFourInConsecutiveCells()
        {
            Ui.Game(2, (f, b) =>
            {
                // X X X _ X down column 0: no four in a row.
                Moves(0, 0, 2, 0, 0, 1, 2, 1, 0, 2, 2, 2, 0, 4);
                // Four crosses alone do not end the game, and an untouched cell must still be
                // playable.
                Assert.IsFalse(GameForm.game_is_over);
                Assert.IsTrue(GameForm.ob[1][0].Enabled);
            });
            Ui.Game(2, (f, b) =>
            {
                // O X X X X down column 0: the last four win.
                Moves(0, 1, 0, 0, 0, 2, 2, 0, 0, 3, 2, 1, 0, 4);
                Assert.AreEqual(GameForm.cross, GameForm.winner_is);
                AssertBlocked();
            });
        }

        [Test]
        public void RestartAfterAGameOnABiggerBoardClosedByItsCloseBox()
        {
            Ui.Game(2, (f, b) => Moves(4, 4, 3, 4, 4, 3));
            Ui.Game(1, (f, b) =>
            {
                // The earlier unfinished game on a five by five board must not leave its larger
                // grid behind.
                Assert.AreEqual(3, GameForm.ob.Length);
                Moves(2, 2);
                // Pressing the left arrow must clear the cross just placed and reopen every cell.
                Ui.Press(Ui.Get<PictureBox>(f, "leftArrow"));
                foreach (Game1[] column in GameForm.ob)
                    foreach (Game1 cell in column)
                        Assert.IsTrue(cell.Enabled && cell.mean == 0);
            });
        }

        [Test]
        public void OneLeftArrowClickRunsOneSetup()
        {
            Ui.Game(4, (f, b) =>
            {
                PictureBox left = Ui.Get<PictureBox>(f, "leftArrow");
                int controls = f.Controls.Count;
                Ui.Press(left);
                Ui.Press(left);
                // Three setups are expected: one when the form opens and one for each press.
                Assert.AreEqual(3, b.Count("Setup complete"));
                Assert.AreEqual(controls, f.Controls.Count, "a restart replaces the controls");
            });
        }

        [Test]
        public void RombSaysItIsInDevelopmentAndCloses()
        {
            bool shown = false;
            // Ui.Modal runs the body from a timer that is started by the Shown event.
            Boxes said = Ui.Game(3, (f, b) => shown = true);
            Assert.AreEqual(1, said.Count("Игра находится в стадии разработки"));
            Assert.IsFalse(shown, "the form closed before it was shown");
        }

        [Test]
        public void OptionsSetTheGameTypeAndDifficulty()
        {
            // Starting from type 1 shows that setting Checked alone runs the handlers that write
            // gametype, N and difficulty. A new Options must then show the difficulty that is
            // already held in the static field.
            GameForm.gametype = 1;
            Options op = new Options();
            op.Show();
            Ui.Get<RadioButton>(op, "fiveONfiveRB").Checked = true;
            Assert.AreEqual(2, GameForm.gametype);
            Assert.AreEqual(5, GameForm.N);
            Ui.Get<RadioButton>(op, "sudokuRB").Checked = true;
            Assert.AreEqual(4, GameForm.gametype);
            Assert.AreEqual(9, GameForm.N);
            Ui.Get<RadioButton>(op, "hardRB").Checked = true;
            Assert.AreEqual(19, GameForm.difficulty);
            op.Close();
            op = new Options();
            op.Show();
            Assert.IsTrue(Ui.Get<RadioButton>(op, "hardRB").Checked, "the difficulty in use is shown again");
            Assert.AreEqual(19, GameForm.difficulty);
            op.Close();
        }
    }
}
