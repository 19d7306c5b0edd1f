/*
 * Tests that step through the Somtum tutorials, reading which children of Canvas/Tutorial are
 * active after each scripted action. Step checks one expected panel appears while the stage clock
 * stays frozen. Ends checks the exact final set of panels and that the clock runs again. Tutorial
 * builds a run for a player who has reached a level and waits for buyer 1's order; callers dispose
 * it through using.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>The Somtum tutorials (CoreTutorialSomtum) of levels 1, 2, 6, 8, 15 and 20.</summary>
    public class SomtumTutorialTests
    {
        /// <summary>The tutorial's panels and buttons that are up (the pounding bar aside).</summary>
        static string[] Up(GameRun run)
        {
            // Returns the names of the active direct children in child order; Ends compares
            // against this order exactly.
            return run.Find("Canvas/Tutorial").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf && t.name != "WaitingTimePound").Select(t => t.name).ToArray();
        }

        static string Clock(GameRun run) { return run.Get<Text>("Canvas/Time").text; }

        /// <summary>Runs a step's commands: then the panel given is up, and the stage clock has not moved.</summary>
        static void Step(GameRun run, string panel, params string[] commands)
        {
            // The clock text is captured before the commands. The 0.3 s wait lets the tutorial
            // switch panels, and the failure message lists what is up instead.
            string clock = Clock(run);
            run.Do(commands).Do("wait 0.3");
            Assert.True(Up(run).Contains(panel), panel + " not up: " + string.Join(",", Up(run)));
            Assert.Equal(clock, Clock(run));
        }

        /// <summary>Runs the last step's commands: then only the panels given are up, without the skip button, and the clock runs.</summary>
        static void Ends(GameRun run, string[] panels, params string[] commands)
        {
            // The 1.1 s wait is long enough for the displayed seconds to change once the tutorial
            // has released the clock.
            string clock = Clock(run);
            run.Do(commands).Do("wait 1.1");
            Assert.Equal(panels, Up(run));
            Assert.NotEqual(clock, Clock(run));
            Assert.Empty(Runtime.Errors);
        }

        /// <summary>A returning player who has reached the level plays it, until its customer has sat down with an order.</summary>
        static GameRun Tutorial(int level, params string[] record)
        {
            var run = new GameRun();
            run.Player(SomtumPlay.Record(level, record)).Play(level);
            // Level 20 shows the start panel, so it has to be tapped before any customer orders.
            if (level == 20) run.Do("tap PanelGameStart");
            run.Until(() => run.Order(1).Length > 0, 20f);
            return run;
        }

        [Fact]
        public void ANewPlayersLevel1TutorialLeadsThroughOneSomtumForOneCustomerThenTheStagePlaysOnAndIsPassed()
        {
            using (var run = new GameRun())
            {
                // A fresh player with no record opens level 1; after 5 s only the first panel and
                // Skip are up, and the clock is still at its full 03:00.
                run.ToSelect().Do("press Level_1", "wait 5");
                Assert.Equal(new[] { "SomtumTutorial_0", "Skip" }, Up(run));
                Assert.Equal("03:00", Clock(run));
                Step(run, "SomtumTutorial_1", "tap Tutorial/SomtumTutorial_0");
                Step(run, "SomtumTutorial_2", "tap Tutorial/SomtumTutorial_1");
                // The wait uses the papaya source's own setUpdelayMade, so the step follows
                // whatever delay the scene holds.
                Step(run, "SomtumTutorial_3", "tap Papaya", "wait " + run.Get<Papyasource>("Papaya").setUpdelayMade);
                // The two panels after the bowl go on by themselves.
                Step(run, "SomtumTutorial_6", "tap \"A bowl Papaya\"", "wait 2");
                Vector3 mortar = run.Find("LogicMotar/Mortar(Clone)").transform.position;
                // The chilli is dragged to wherever the mortar currently stands, read at run time.
                Step(run, "SomtumTutorial_8", "drag LogicChilli " + mortar.x + "," + mortar.y, "wait 2");
                Step(run, "SomtumTutorial_10", "tap LogicGarnish", "wait 2");
                Step(run, "SomtumTutorial_11", "tap LogicMotar/Mortar(Clone)");
                Step(run, "SomtumTutorial_12", "wait " + run.Get<MortarSomtum>("LogicMotar/Mortar(Clone)").setUpDelayPound);
                Step(run, "SomtumTutorial_13", "tap LogicSomtumTray");
                Step(run, "SomtumTutorial_14", "tap Mortar(Clone)/Somtum");
                // During this tutorial only buyer 1 orders; seats 2 to 4 have no orders.
                Assert.Empty(run.Order(2).Concat(run.Order(3)).Concat(run.Order(4)));
                Step(run, "SomtumTutorial_15", "drag PlateSomtum(Clone) Buyer_1");
                Ends(run, new[] { "SomtumTutorial_16" }, "tap Money_1");
                // The last panel closes on a tap anywhere, leaving no tutorial children up.
                run.Do("tap Canvas", "wait 0.1");
                Assert.Empty(Up(run));

                // Earning 30 within 150 s is enough for the level 1 pass, which unlocks level 2
                // and saves at least one star.
                run.Earn(30, 150f);
                run.ToEnd();
                Assert.Equal(2, GameRun.Pref("Level_Somtum"));
                Assert.True(GameRun.Pref("SomtumLevel 1Star") >= 1);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void TheTutorialsOfLevels2_6_8_15And20GoOnByTheirOwnSteps()
        {
            using (GameRun run = Tutorial(2))
            {
                Assert.Equal(new[] { "StickriceTutorial_0", "Skip" }, Up(run));
                Step(run, "StickriceTutorial_1", "tap Tutorial/StickriceTutorial_0");
                // The drag to the buyer both serves and ends the tutorial, so no panel is left and
                // the clock restarts.
                Ends(run, new string[0], "drag StickRiceCup Buyer_1");
            }
            using (GameRun run = Tutorial(6, "LevelSpeedChickenSomtum=3"))
            {
                Assert.Equal(new[] { "ChickenTutorial_0", "Skip" }, Up(run));
                Step(run, "ChickenTutorial_1", "tap Tutorial/ChickenTutorial_0");
                Step(run, "ChickenTutorial_2", "tap Chicken_1");
                // Grilled in 8 s; the panel after it goes on by itself.
                Step(run, "ChickenTutorial_4", "wait 8.5");
                Ends(run, new string[0], "drag Chicken_1 Buyer_1");
            }
            using (GameRun run = Tutorial(8, "LevelSpeedChickenSomtum=3", "LevelSpeedMortar=3", "LevelSpeedPapaya=3"))
            {
                Assert.Equal(new[] { "HomelessTutorial_0", "Skip" }, Up(run));
                Step(run, "HomelessTutorial_1", "tap Tutorial/HomelessTutorial_0");
                // The homeless customer's three gifts, one of each food: then its coin shows the gift.
                run.Do("tap Chicken_1", "drag StickRiceCup Buyer_1").Somtum(1);
                Step(run, "HomelessTutorial_2", "drag PlateSomtum(Clone) Buyer_1", "drag Chicken_1 Buyer_1");
                Assert.Equal("Gift", run.Get<SpriteRenderer>("Money_1/Coin").sprite.name);
                Ends(run, new string[0], "tap Tutorial/HomelessTutorial_2");
            }
            using (GameRun run = Tutorial(15))
            {
                // The customer's patience runs down to half and waits there.
                Step(run, "WaterTutorial", "wait 30");
                Assert.Equal(0.5f, run.Get<Image>("Buyer_1/Board/BarTime").fillAmount, 2);
                Ends(run, new string[0], "drag FlaskWater Buyer_1");
            }
            using (GameRun run = Tutorial(20))
            {
                Assert.Equal(new[] { "LaabTutorial_0", "Skip" }, Up(run));
                Step(run, "LaabTutorial_1", "tap Tutorial/LaabTutorial_0");
                Step(run, "LaabTutorial_2", "tap LogicPorkLab");
                Step(run, "LaabTutorial_3", "wait 11");
                Step(run, "LaabTutorial_4", "tap GasLab");
                Step(run, "LaabTutorial_5", "tap PukLab");
                Step(run, "LaabTutorial_6", "tap PotLapCook");
                Step(run, "LaabTutorial_7", "wait 13");
                Step(run, "LaabTutorial_8", "tap LogicLabTray");
                Step(run, "LaabTutorial_9", "tap PotLapCook");
                Step(run, "LaabTutorial_10", "drag BowlLaab(Clone) Buyer_1");
                Ends(run, new string[0], "tap Tutorial/LaabTutorial_10");
            }
        }

        [Fact]
        public void ALevel15TutorialCustomerServedWithoutWaterIsFollowedByAnotherWhoseSomtumIsServed()
        {
            using (GameRun run = Tutorial(15, "LevelSpeedMortar=3", "LevelSpeedPapaya=3"))
            {
                while (run.Order(1).Length > 0) run.ServeSomtum(1, run.Order(1)[0].Last() - '0');
                // Buyer 1 is served out first; the next customer must then order two dishes.
                run.Until(() => run.Order(1).Length == 2, 20f);
                string[] order = run.Order(1);
                // Serving the first dish's chilli count removes just that item, leaving the rest
                // of the order in its original order.
                run.ServeSomtum(1, order[0].Last() - '0');
                Assert.Equal(order.Skip(1), run.Order(1));
                Assert.Equal("03:05", Clock(run));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void SkipEndsTheTutorialAtOnceWithTheMortarsTheKitchenHas()
        {
            // Level 1 not passed yet, with a second mortar bought: its tutorial cooks with one.
            using (GameRun run = Tutorial(1, "LevelNoMortar=1"))
            {
                run.Until(() => Up(run).Contains("Skip"), 5f);
                // LogicMotar has one mortar child while the tutorial runs and two after Skip.
                Assert.Equal(1, run.Find("LogicMotar").transform.childCount);
                Ends(run, new string[0], "press Skip");
                Assert.Equal(2, run.Find("LogicMotar").transform.childCount);
                // After Skip, the stage goes on to a second customer within 40 s.
                run.Until(() => run.Order(2).Length > 0, 40f);
            }
        }

        [Fact]
        public void ALevelWhoseTutorialWasPassedReplaysWithoutIt()
        {
            using (var run = new GameRun())
            {
                // The player has reached level 3 and replays level 2; after 5 s no tutorial is up
                // and the clock has left 03:00.
                run.Player(SomtumPlay.Record(3)).Play(2).Do("wait 5");
                Assert.Empty(Up(run));
                Assert.NotEqual("03:00", Clock(run));
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
