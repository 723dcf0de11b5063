/*
 * Tests game type 5 on the row of seven slots GameForm.bo, reading each slot's private direct
 * field: 1 and -1 are the two kinds of arrow and 0 is the gap, as laid out in Start. Clicks clicks
 * slots by index and AssertSlots compares the whole row slot by slot.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace Krest.Tests
{
    [TestFixture]
    public class BrainTests
    {
        static readonly int[] Start = { 1, 1, 1, 0, -1, -1, -1 };

        static void Clicks(params int[] slots)
        {
            foreach (int s in slots) Ui.Click(GameForm.bo[s]);
        }

        static void AssertSlots(params int[] directions)
        {
            for (int i = 0; i < directions.Length; i++)
                Assert.AreEqual(directions[i], Ui.Get<int>(GameForm.bo[i], "direct"), "slot {0}", i);
        }

        [Test]
        public void ArrowStepsIntoTheGapOrJumpsOneArrow()
        {
            Ui.Game(5, (f, b) =>
            {
                // Slot 2 holds a 1 and moves into the gap at 3. Then the -1 in slot 4 jumps the 1
                // now at 3 and lands in the gap at 2.
                Clicks(2);
                AssertSlots(1, 1, 0, 1, -1, -1, -1);
                Clicks(4);
                AssertSlots(1, 1, -1, 1, 0, -1, -1);
            });
        }

        [Test]
        public void EndArrowThatCannotMoveLeavesTheBoard()
        {
            Ui.Game(5, (f, b) =>
            {
                Clicks(2, 4, 5, 3);
                AssertSlots(1, 1, -1, 0, -1, 1, -1);
                // A click on slot 5 here changes nothing; the same holds for slot 1 in the
                // mirrored position after a restart.
                Clicks(5);
                AssertSlots(1, 1, -1, 0, -1, 1, -1);

                Ui.Press(GameForm.restart_button);
                Clicks(4, 2, 1, 3);
                AssertSlots(1, -1, 1, 0, 1, -1, -1);
                Clicks(1);
                AssertSlots(1, -1, 1, 0, 1, -1, -1);
            });
        }

        [Test]
        public void FifteenthClickAsksAndNoLaysANewBoard()
        {
            Boxes said = Ui.Game(5, (f, b) =>
            {
                // Fourteen moves reach this layout. The fifteenth brings a question box, answered
                // No, after which the row is back at Start and the counter shows the second
                // attempt.
                Clicks(2, 4, 5, 3, 1, 0, 2, 4, 6, 5, 3, 1, 2, 4);
                AssertSlots(-1, -1, -1, 1, 0, 1, 1);
                Clicks(3);
                Assert.AreEqual(1, b.Count("Ну, что? Чувствуешь себя умнее?"));
                AssertSlots(Start);
                Assert.AreEqual(Ui.Resource("g5_counter_02"), Ui.Colour(Ui.Get<Game1>(typeof(GameForm), "counter").Image));
            }, "No");
            Assert.AreEqual(1, said.Count("В таком случае, закрепим материал!"));
        }

        [Test]
        public void SecondGameCountsOneAttemptPerRestart()
        {
            Ui.Game(5, (f, b) => Ui.Press(GameForm.restart_button));
            // The second form must count two attempts after one restart and must put the new slots
            // on itself.
            Ui.Game(5, (f, b) =>
            {
                Ui.Press(GameForm.restart_button);
                Assert.AreEqual(2, GameForm.num_of_attempts);
                Assert.AreEqual(Ui.Resource("g5_counter_02"), Ui.Colour(Ui.Get<Game1>(typeof(GameForm), "counter").Image));
                Assert.AreSame(f, GameForm.bo[0].Parent);
            });
        }

        [Test]
        public void ClicksOffTheBoardStayOutOfHistory()
        {
            Ui.Game(5, (f, b) =>
            {
                int before = GameForm.history_st;
                // The counter is not a slot, so thirty clicks on it must leave history_st where it
                // was.
                for (int i = 0; i < 30; i++) Ui.Click(Ui.Get<Game1>(typeof(GameForm), "counter"));
                Assert.AreEqual(before, GameForm.history_st);
            });
        }
    }
}
