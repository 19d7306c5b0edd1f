/*
 * Checks the ice-pop stage's tutorials using the IcePopTests helpers, which are imported
 * statically. Begin enters a level and waits past its start panel. Steps then walks a chain of
 * panels named with a common prefix and consecutive numbers. At each step it asserts that exactly
 * the expected panel is active and that the clock text has not moved, then performs that step's
 * action. Shown gathers every active object whose name begins with "Tutorial", so any stray panel
 * fails the check.
 */
using System.Linq;
using UnityEngine.UI;
using UnityHost;
using Xunit;
using static Tests.IcePopTests;

namespace Tests
{
    /// <summary>The ice-pop stage's tutorials: levels 1, 7, 16, 22, 25 and 27 until they are passed.</summary>
    public class IcePopTutorialTests
    {
        /// <summary>The tutorial panels on screen.</summary>
        static string[] Shown()
        {
            // activeInHierarchy leaves out panels whose parent is hidden, so only panels actually
            // on screen count.
            return Runtime.AllObjects().Where(g => g.activeInHierarchy && g.name.StartsWith("Tutorial")).Select(g => g.name).ToArray();
        }

        /// <summary>A level's stage once its start panel has gone and the customers come.</summary>
        static CoreGameManagerIcePop Begin(GameRun run, int level)
        {
            CoreGameManagerIcePop core = PlayLevel(run, level);
            // 5.5 s is long enough for the start panel to close and the first customer to arrive.
            run.Do("wait 5.5");
            return core;
        }

        /// <summary>Does each step while the panel of that step, and only it, is on screen and the clock stands; then none is.</summary>
        static void Steps(GameRun run, string panel, int first, params string[] steps)
        {
            string clock = run.Get<Text>("Canvas/Time").text;
            // The first action is always a tap on the first panel itself, so the steps given are
            // the actions that follow. TutorialMango_ from 1 with six steps expects panels 1 to 7
            // in turn; with no steps only panel first is checked before none remain.
            steps = new[] { "tap " + panel + first }.Concat(steps).ToArray();
            for (int i = 0; i < steps.Length; i++)
            {
                Assert.Equal(new[] { panel + (first + i) }, Shown());
                // The clock text must not change while a tutorial panel is up.
                Assert.Equal(clock, run.Get<Text>("Canvas/Time").text);
                run.Do(steps[i], "wait 0.3");
            }
            Assert.Empty(Shown());
        }

        [Fact]
        public void Level1StepsThroughItsPanelsWithTheClockStoppedAndOneFixedOrderThenThePlayGoesOn()
        {
            using (GameRun run = Returning(1))
            {
                CoreGameManagerIcePop core = Begin(run, 1);
                BuyerIcePop b = Buyer(run, 1);
                // Level 1's tutorial order is fixed: one bowl with topping 1, no second topping
                // and syrup 1.
                Assert.Equal((1, 1, 0, 1), (b.foodSort.Single(), b.icePopTypeOne[0], b.icePopTypeTwo[0], b.waterSweetType[0]));
                Assert.True(run.Find("SkipTutorial").activeSelf);
                run.Do("wait 10");
                // During the 10 s wait, customers 2 to 4 never arrive, and the customer count
                // reads 7.
                Assert.Equal(new[] { 0, 0, 0 }, new[] { 2, 3, 4 }.Select(n => Buyer(run, n).stageBuyer));
                Assert.Equal("7", run.Get<Text>("Canvas/Customers").text);
                Steps(run, "TutorialIcePop_", 1, "tap BowlStack", "tap IceCup", "drag IcePop_Bowl_1 \"BowlIcePop(Clone)\"",
                    "drag SodaRed \"BowlIcePop(Clone)\"", "drag \"BowlIcePop(Clone)\" Buyer1");

                Assert.False(core.tutorial);
                Assert.False(run.Find("SkipTutorial").activeSelf);
                run.Do("tap Coin1", "wait 1");
                // The served tutorial bowl pays 15, the same 8 + 5 + 2 as an ordinary level 2 bowl
                // with one topping.
                Assert.Equal(15, Stage);
                // Once the tutorial ends the clock starts and leaves its starting 02:00.
                Assert.NotEqual("02:00", run.Get<Text>("Canvas/Time").text);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void TheSweetsTutorialsAdvanceOnTheirOwnSteps()
        {
            var tutorials = new (int level, string panel, int first, string[] steps)[]
            {
                (7, "TutorialMango_", 1, new[] { "tap Mango", "wait 3.2", "tap TotalDishMango", "tap MangoDish", "tap CoconutMilkPot", "drag \"DishMangoCocoNutMilk(Clone)\" Buyer1" }),
                (16, "TutorialKhanomKrok_", 1, new[] { "tap CoconutShell", "wait 3.2", "tap SweatCoconut", "drag \"KraNomKrok(Clone)\" Buyer1" }),
                (22, "TutorialWaffle_", 1, new[] { "tap WaffleCoconutShell", "tap \"StoveWaffle(Clone)\"", "wait 3.2", "tap \"StoveWaffle(Clone)\"", "drag \"IcepopWaffle(Clone)\" Buyer1" }),
                (25, "TutorialWaffle_", 7, new string[0]),
                (27, "TutorialWaffle_", 8, new string[0]),
            };
            foreach (var (level, panel, first, steps) in tutorials)
            {
                using (GameRun run = Returning(level))
                {
                    CoreGameManagerIcePop core = Begin(run, level);
                    WaitForOrder(run);
                    Steps(run, panel, first, steps);
                    Assert.False(core.tutorial);
                    // Tutorials whose steps end by serving Buyer1 leave that customer at stage 3,
                    // the served state.
                    if (steps.Length > 0) Assert.Equal(3, Buyer(run, 1).stageBuyer);
                    Assert.Empty(Runtime.Errors);
                }
            }
        }

        [Fact]
        public void SkipEndsATutorialAtOnceAndAPassedLevelPlaysWithoutIt()
        {
            using (GameRun run = Returning(7))
            {
                CoreGameManagerIcePop core = Begin(run, 7);
                // After the first panel and a tap on Mango, the chain stands at panel 3.
                run.Do("tap TutorialMango_1", "wait 0.3", "tap Mango", "wait 0.1");
                Assert.Equal(new[] { "TutorialMango_3" }, Shown());
                string clock = run.Get<Text>("Canvas/Time").text;
                run.Do("press SkipTutorial", "wait 1");
                Assert.Empty(Shown());
                Assert.False(core.tutorial);
                Assert.False(run.Find("SkipTutorial").activeSelf);
                Assert.NotEqual(clock, run.Get<Text>("Canvas/Time").text);

                // With the stall open to 7, level 1 is already passed; replaying it from the same
                // run shows no tutorial and a running clock.
                core = Begin(run, 1);
                Assert.False(core.tutorial);
                Assert.Empty(Shown());
                Assert.NotEqual("02:00", run.Get<Text>("Canvas/Time").text);
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
