/*
 * Checks the menu form and the about form by their pictures, comparing the first pixel of each
 * image with its resource. It also checks that the about picture and the exit button close their
 * forms, with Ui.Pump running the message loop until the form is disposed or the time runs out.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace Krest.Tests
{
    [TestFixture]
    public class MenuTests
    {
        [Test]
        public void StartLoadsEveryPicture()
        {
            using (MainForm mf = new MainForm())
            {
                // Each row pairs a picture field of MainForm with the resource its image must
                // match.
                string[,] pictures = {
                    { "pictureBox1", "title_backgrnd" }, { "threeXthreePB", "title_3x3" },
                    { "fiveXfivePB", "title_5x5" }, { "rombPB", "title_romb" },
                    { "sudokuPB", "title_sudoku" }, { "braincrashPB", "title_brain" },
                    { "optionsPB", "title_options" }, { "aboutPB", "title_about" },
                    { "exitPB", "title_exit" } };
                for (int i = 0; i < pictures.GetLength(0); i++)
                    Assert.AreEqual(Ui.Resource(pictures[i, 1]), Ui.Colour(Ui.Get<PictureBox>(mf, pictures[i, 0]).Image), pictures[i, 0]);
                // These three are only checked to have an image.
                foreach (string blank in new[] { "gSix", "gSeven", "gEight" })
                    Assert.IsNotNull(Ui.Get<PictureBox>(mf, blank).Image, blank);
                Assert.IsNotNull(mf.Icon);
            }
        }

        [Test]
        public void AboutShowsItsPictureAndClosesOnClick()
        {
            using (MainForm mf = new MainForm())
            {
                AboutForm about = new AboutForm(mf);
                about.Show();
                PictureBox picture = Ui.Get<PictureBox>(about, "pictureBox1");
                Assert.AreEqual(Ui.Resource("title_about_backgr"), Ui.Colour(picture.Image));
                Ui.Click(picture);
                Assert.IsTrue(Ui.Pump(() => about.IsDisposed, 2000));
            }
        }

        [Test]
        public void ExitClosesTheMainFormAfterItsTimer()
        {
            MainForm mf = new MainForm();
            mf.Show();
            Ui.Press(Ui.Get<PictureBox>(mf, "exitPB"));
            // Exit only starts the timer, so the form is still alive right after the press and
            // must be disposed within three seconds.
            Assert.IsTrue(Ui.Get<Timer>(mf, "timerToCloseMF").Enabled);
            Assert.IsFalse(mf.IsDisposed);
            Assert.IsTrue(Ui.Pump(() => mf.IsDisposed, 3000));
        }
    }
}
