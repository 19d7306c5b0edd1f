/*
 * Drives the curry-rice stage through its tutorials by commands and checks what each one shows. Up
 * reads which tutorial panels are on screen and Clock reads the stage timer; Begin starts a level
 * and waits for the first customer to sit. Steps is the shared check: for each step it compares
 * the panels on screen with the expected panel, confirms the timer has not moved, then does the
 * step. The tests cover the level 1 tutorial, those of levels 5, 10, 13 and 22, and skipping a
 * tutorial.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;
using static Tests.CurryRiceTests;

namespace Tests
{
    /// <summary>The curry-rice stage's tutorials (CoreTutorialCurryRice): levels 1, 5, 10, 13 and 22.</summary>
    public class CurryRiceTutorialTests
    {
        /// <summary>The tutorial's panels and skip button on screen.</summary>
        static string[] Up(GameRun run)
        {
            // Names come in the children's order, so the expected arrays list Skip before the
            // panel, as it must stand first under Canvas/Tutorial.
            return run.Find("Canvas/Tutorial").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name).ToArray();
        }

        static string Clock(GameRun run) { return run.Get<Text>("Canvas/Time").text; }

        /// <summary>A level's stage once its first customer has sat down (a tutorial customer waits there).</summary>
        static CoreGameManagerCurryRice Begin(GameRun run, int level)
        {
            CoreGameManagerCurryRice game = CurryRiceTests.Play(run, level);
            // Until fails the test if the first customer has not reached stage 2 within 15 s.
            run.Until(() => Customer(run, 0).stageBuyer == 2, 15f);
            return game;
        }

        /// <summary>
        /// Does each step while its panel (numbered from 0; a one-step tutorial's is not numbered)
        /// and the skip button are up and the clock stands; then none is up, and the clock runs.
        /// </summary>
        static void Steps(GameRun run, CoreGameManagerCurryRice game, string panel, params string[] steps)
        {
            string clock = Clock(run);
            for (int i = 0; i < steps.Length; i++)
            {
                // A six-step tutorial with panel "CurryRiceTutorial" expects "CurryRiceTutorial0"
                // first, then 1 up to 5; level 13's one step expects plain "ChiliSauceTutorial".
                Assert.Equal(new[] { "Skip", steps.Length > 1 ? panel + i : panel }, Up(run));
                // Every step is checked against the timer text read before the first step, so the
                // timer must stand for the whole tutorial, not just between two steps.
                Assert.Equal(clock, Clock(run));
                // Each step is followed by 0.3 s of frames before the next panel is checked.
                run.Do(steps[i], "wait 0.3");
            }
            Assert.False(game.tutorial);
            // A wait of over a second lets a running timer show a new value, which the last
            // assertion needs.
            run.Do("wait 1.1");
            Assert.Empty(Up(run));
            Assert.NotEqual(clock, Clock(run));
        }

        [Fact]
        public void ANewCurryRicePlayersLevel1TutorialLeadsThroughOnePlateForOneCustomerThenTheStagePlaysOn()
        {
            using (GameRun run = ToLevels(Returning(1)))
            {
                CoreGameManagerCurryRice game = Begin(run, 1);
                Assert.Equal("01:20", Clock(run));
                Assert.Equal(1, GameRun.Pref("PassTutorialLv1"));
                Steps(run, game, "CurryRiceTutorial", "tap Tutorial/CurryRiceTutorial0", "tap Plates", "tap PotRice",
                    "drag TrayKraPao DishRice(Clone)", "drag DishRice(Clone) Customer0", "tap Coin0");
                // After the coin is collected, the other three customers are still at stage 0 and
                // the stage has earned exactly 15.
                Assert.Equal(new[] { 0, 0, 0 }, new[] { 1, 2, 3 }.Select(i => Customer(run, i).stageBuyer));
                Assert.Equal(15, CoreGameManagerCurryRice.moneyTotalInStage);
                // A second customer sitting down within 20 s shows the stage carries on once the
                // tutorial ends.
                run.Until(() => Customer(run, 1).stageBuyer == 2, 20f);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void TheTutorialsOfLevels5_10_13And22GoOnByTheirOwnSteps()
        {
            var tutorials = new (int level, string panel, string[] steps)[]
            {
                (5, "KaiDaowTutorial", new[] { "tap Tutorial/KaiDaowTutorial0", "drag PanelEgg PanKai", "wait 7", "drag PanKai DishRice(Clone)" }),
                (10, "OmeletTutorial", new[] { "tap Tutorial/OmeletTutorial0", "drag PanelEgg BowlOmelet", "wait 3", "drag BowlOmelet PanKai", "wait 3", "drag PanKai DishRice(Clone)" }),
                (13, "ChiliSauceTutorial", new[] { "drag LogicChiliSauce Customer0" }),
                (22, "FishTutorial", new[] { "tap Tutorial/FishTutorial0", "drag FishDishFresh PanFish", "wait 7", "drag PanFish TrayFishDishOk", "drag FishFried(Clone) Customer0" }),
            };
            foreach (var (level, panel, steps) in tutorials)
            {
                using (GameRun run = ToLevels(Returning(level)))
                {
                    CoreGameManagerCurryRice game = CurryRiceTests.Play(run, level);
                    // The egg goes on a plate of the customer's curry, made before the customers come.
                    if (level <= 10) Plate(run, 2);
                    run.Until(() => Customer(run, 0).stageBuyer == 2, 15f);
                    Steps(run, game, panel, steps);
                    // Levels 13 and 22 end with a drag onto Customer0, which leaves that customer
                    // at stage 3.
                    if (level > 10) Assert.Equal(3, Customer(run, 0).stageBuyer);
                    // Only the level 5 run sets PassTutorialLv5; each level runs with a fresh
                    // GameRun, so the other runs read 0.
                    Assert.Equal(level == 5 ? 1 : 0, GameRun.Pref("PassTutorialLv5"));
                    Assert.Empty(Runtime.Errors);
                }
            }
        }

        [Fact]
        public void SkipEndsATutorialAtOnceAndAPassedLevelReplaysWithoutIt()
        {
            using (GameRun run = ToLevels(Returning(5)))
            {
                CoreGameManagerCurryRice game = Begin(run, 5);
                run.Do("tap Tutorial/KaiDaowTutorial0", "wait 0.3", "drag PanelEgg PanKai", "wait 0.3");
                // After the first two steps the third panel is up, so Skip is pressed partway
                // through the tutorial.
                Assert.Equal(new[] { "Skip", "KaiDaowTutorial2" }, Up(run));
                string clock = Clock(run);
                run.Do("press Skip", "wait 1.1");
                Assert.False(game.tutorial);
                Assert.Empty(Up(run));
                Assert.NotEqual(clock, Clock(run));

                // Level 5's tutorial shows once, though the level is not passed yet.
                game = Begin(ToLevels(run), 5);
                Assert.False(game.tutorial);
                Assert.Empty(Up(run));
                Assert.Empty(Runtime.Errors);
            }
            // Level 13's shows until the level is passed.
            using (GameRun run = AtLevels(14))
            {
                Assert.False(Begin(run, 13).tutorial);
                Assert.Empty(Up(run));
            }
        }
    }
}
