/*
 * Drives the ice-pop stage's sweets through GameRun: each test starts a returning player with
 * Returning, plays a level with PlayLevel, sends tap, drag and wait commands, and checks
 * PlayerPrefs, component fields, the server's player record and Stage. PlayerPrefs and Runtime are
 * shared state between tests, which is why the assembly turns off xUnit's parallel test runs.
 * WaitForOrder gives the number of a buyer whose order matches a condition, and Buyer and the
 * "Buyer" + n drag targets use that number.
 */
using System.Linq;
using UnityEngine;
using UnityHost;
using Xunit;
using static Tests.IcePopTests;

namespace Tests
{
    /// <summary>The ice-pop stage's sweets kitchen: mango sticky rice, khanom krok, waffles and water.</summary>
    public class IcePopSweetsTests
    {
        [Fact]
        public void MangoStickyRiceIsPeeledPlatedAndServedAndAnEmptyStockRefillsFor30()
        {
            using (GameRun run = Returning(10))
            {
                // With the first-mango flag set and an empty mango stock, the first tap buys a
                // refill: the stock goes to 5 and Money, both local and the server's Cash, goes to
                // -30.
                PlayerPrefs.SetInt("FirstTimeNumberMango", 1);
                PlayerPrefs.SetInt("NumBerMangoIcePop", 0);
                PlayLevel(run, 8);
                run.Do("tap Mango", "wait 0.5");
                Assert.Equal((5, -30), (GameRun.Pref("NumBerMangoIcePop"), GameRun.Pref("Money")));
                Assert.Equal("-30", run.Server.Player(GameRun.Device)["Cash"]);

                // A second tap, after 10.5 s, takes one mango from the stock (5 to 4), and the
                // dish then holds 3. Plating uses one of those, leaving 2.
                run.Do("tap Mango", "wait 10.5");
                Assert.Equal(4, GameRun.Pref("NumBerMangoIcePop"));
                Assert.Equal(3, GameRun.Pref("NumBerMangoInDish"));
                run.Do("tap TotalDishMango", "tap MangoDish", "tap CoconutMilkPot");
                DishMangoCocoNutMilk plate = run.Get<DishMangoCocoNutMilk>("DishMangoCocoNutMilk(Clone)");
                Assert.Equal((1, 1), (plate.haveMango, plate.haveCoconutMilk));
                Assert.Equal(2, GameRun.Pref("NumBerMangoInDish"));

                int n = WaitForOrder(run, c => c.foodSort.Contains(2));
                BuyerIcePop b = Buyer(run, n);
                // The expected takings start at 40 and add, for each foodSort 1 item in the order,
                // 8 + 5 or 10 (10 when icePopTypeTwo is non-zero) + 2. For example, one such item
                // with icePopTypeTwo 0 makes 40 + 15 = 55.
                int pays = 40;
                for (int i = 0; i < b.randomNumberFood; i++)
                    if (b.foodSort[i] == 1) pays += 8 + 5 * (b.icePopTypeTwo[i] == 0 ? 1 : 2) + 2;
                run.Do("drag \"DishMangoCocoNutMilk(Clone)\" Buyer" + n, "wait 0.1");
                Assert.Null(run.Find("DishMangoCocoNutMilk(Clone)"));
                Assert.Equal(1, b.mangoNumberXp);
                // ServeBowls must report the same sum, and tapping the buyer's coin adds it to
                // Stage.
                Assert.Equal(pays, ServeBowls(run, n));
                run.Do("tap Coin" + n);
                Assert.Equal(pays, Stage);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void KhanomKrokIsCookedTrayedAndServedAndABurntOneCosts10InTheBin()
        {
            using (GameRun run = Returning(20))
            {
                PlayLevel(run, 17);
                IcePopStove stove = run.Get<IcePopStove>("Stove");
                // After 15.5 s the stove is at stage 2. Taking the batch then resets it to 0 and
                // fills tray slot 0.
                run.Do("tap CoconutShell", "wait 15.5");
                Assert.Equal(2, stove.stageCook);
                run.Do("tap SweatCoconut", "wait 0.5");
                Assert.Equal(0, stove.stageCook);
                Assert.NotNull(run.Get<TrayKhanomKrok>("TrayKhanomKrok").khaNomKrok[0]);

                int n = WaitForOrder(run, c => c.foodSort.Contains(3));
                run.Do("drag \"KraNomKrok(Clone)\" Buyer" + n, "wait 0.1");
                Assert.Null(run.Find("KraNomKrok(Clone)"));
                Assert.Equal(1, Buyer(run, n).khanomKrokNumberXp);

                int before = Stage;
                // Left 25.5 s, the batch reaches stage 3. Tapping it puts nothing on the tray, and
                // binning it resets the stove and takes 10 from Stage.
                run.Do("tap CoconutShell", "wait 25.5");
                Assert.Equal(3, stove.stageCook);
                run.Do("tap SweatCoconut");
                Assert.Null(run.Find("KraNomKrok(Clone)"));
                run.Do("drag SweatCoconut Bin");
                Assert.Equal((0, before - 10), (stove.stageCook, Stage));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AtStoveLevel3EachBatchTakenCountsForTheKhanomKrokAchievements()
        {
            using (GameRun run = Returning(20, ("LevelSpeedStoveIcePop", 3), ("LevelTrayeKhaNomKrokIcePop", 2)))
            {
                PlayLevel(run, 17);
                // The 6 s stove's batches go two at a time onto the three slots of the tray.
                run.Do("tap CoconutShell", "wait 6.5", "tap SweatCoconut", "tap CoconutShell", "wait 6.5", "tap SweatCoconut");
                // Two batches fill only the three tray slots, yet each counter reads 2, one per
                // batch taken.
                Assert.Equal(3, run.Get<TrayKhanomKrok>("TrayKhanomKrok").khaNomKrok.Count(k => k != null));
                Assert.Equal((2, 2), (GameRun.Pref("noMake75KanomKrok"), GameRun.Pref("noMake200KanomKrok")));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AWaffleGetsItsToppingIsCookedTrayedAndServedAndBurnsIfLeft()
        {
            using (GameRun run = Returning(30))
            {
                PlayLevel(run, 27);
                int n = WaitForOrder(run, c => c.foodSort.Contains(4));
                BuyerIcePop b = Buyer(run, n);
                // The topping is the icePopTypeOne entry at the waffle's (foodSort 4) place in the
                // order. A topping of 0 means nothing is dragged on.
                int topping = b.icePopTypeOne[b.foodSort.IndexOf(4)];
                run.Do("tap WaffleCoconutShell", "wait 0.1");
                if (topping != 0) run.Do("drag WaffleTopping" + topping + " \"IcepopWaffle(Clone)\"");
                IcepopWaffle waffle = run.Get<IcepopWaffle>("IcepopWaffle(Clone)");
                Assert.Equal(topping, waffle.elementWaffle);
                StoveWaffle stove = run.Get<StoveWaffle>("StoveWaffle(Clone)");
                // After 9.2 s the stove is at stage 2 and the waffle at stage 1. A second tap
                // moves the waffle to tray slot 0.
                run.Do("tap \"StoveWaffle(Clone)\"", "wait 9.2");
                Assert.Equal((2, 1), (stove.stageCooking, waffle.stageWaffle));
                run.Do("tap \"StoveWaffle(Clone)\"", "wait 0.1");
                Assert.Equal(waffle.gameObject, run.Get<TrayWaffle>("TrayWaffle").waffleInTray[0]);
                run.Do("drag \"IcepopWaffle(Clone)\" Buyer" + n, "wait 0.1");
                Assert.Null(run.Find("IcepopWaffle(Clone)"));
                Assert.Equal(1, b.waffleXp);

                // A waffle binned from the tray leaves the stove cooking the next; one left there burns.
                int before = Stage;
                // One waffle goes to the tray and a second goes onto the stove before the first is
                // binned. The stove is then still at stage 1, and Stage is 10 lower.
                run.Do("tap WaffleCoconutShell", "wait 0.1", "tap \"StoveWaffle(Clone)\"", "wait 9.2", "tap \"StoveWaffle(Clone)\"",
                    "tap WaffleCoconutShell", "wait 0.1", "tap \"StoveWaffle(Clone)\"", "drag \"IcepopWaffle(Clone)\" Bin", "wait 0.1");
                Assert.Equal((1, before - 10), (stove.stageCooking, Stage));
                // A further 19.5 s takes the stove to stage 3 and the waffle to stage 2. Binning
                // that waffle resets the stove and costs another 10.
                run.Do("wait 19.5");
                Assert.Equal((3, 2), (stove.stageCooking, run.Get<IcepopWaffle>("IcepopWaffle(Clone)").stageWaffle));
                run.Do("drag \"IcepopWaffle(Clone)\" Bin", "wait 0.1");
                Assert.Equal((0, before - 20), (stove.stageCooking, Stage));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AGlassOfWaterAddsPatienceOnce()
        {
            using (GameRun run = Returning(25))
            {
                // The flask comes in at level 10; below it, it says it unlocks later.
                PlayLevel(run, 9);
                run.Do("tap Flask", "wait 0.1");
                Assert.True(run.Find("UnlockNextLevel").activeSelf);
                Assert.Null(run.Find("GlassWater(Clone)"));

                PlayLevel(run, 13);
                // The buyer's name ends in its number, so b.name.Last() gives the Buyer target for
                // the drag, as in Buyer3.
                BuyerIcePop b = Buyer(run, WaitForOrder(run, c => c.randomNumberFood > 1 && c.delayTimeWait < c.checkTimeWait - 5));
                run.Do("wait 2");
                float patience = b.delayTimeWait;
                run.Do("drag Flask Buyer" + b.name.Last());
                // The drag takes 8 frames; level 0 water adds 2 s.
                Assert.Equal(patience - 0.4f + 2f, b.delayTimeWait, 1);
                Assert.Null(run.Find("GlassWater(Clone)"));

                // The flask gives one glass, then fills again in 10 s.
                run.Do("drag Flask Buyer" + b.name.Last());
                // The second drag only lets another 0.4 s run down, with no 2 s added, so patience
                // ends 0.8 below its start plus the single 2 s.
                Assert.Equal(patience - 0.8f + 2f, b.delayTimeWait, 1);
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
