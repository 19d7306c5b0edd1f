/*
 * Drives the ice-pop stall through a GameRun host and checks its level select and its stage with
 * xUnit facts. Returning seeds a returning player's server record and starts the game at the main
 * menu. The helpers chain together: ToSelect opens the select scene, PlayLevel enters a level,
 * WaitForOrder polls the four customer slots, and MakeBowl and ServeBowls build matching bowls by
 * tapping and dragging named objects. Stage reads the static money total of the running stage,
 * which tests compare after serving, refilling or binning. Saved progress is seeded and read
 * through PlayerPrefs and matched against the fake server's player record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>The ice-pop stall: its level select and its stage, played as a returning player.</summary>
    public class IcePopTests
    {
        /// <summary>A returning player whose ice-pop stall is open up to the level given.</summary>
        internal static GameRun Returning(int iceLevel, params (string key, int value)[] more)
        {
            // The base record is player level 2 with 60 experience, and UnlockKanom is set to the
            // level given; the tests read UnlockKanom as the highest open ice-pop level.
            var record = new Dictionary<string, string> { { "Level", "2" }, { "Xp", "60" }, { "UnlockKanom", iceLevel.ToString() } };
            // Extra pairs overwrite or add keys, so ("Xp", 150) replaces the default 60.
            foreach (var (key, value) in more) record[key] = value.ToString();
            return new GameRun().Player(record).StartToMain();
        }

        /// <summary>The main menu's ice-pop stall opens the level select, as its button does once the stall is open.</summary>
        /// <summary>The Kanom stall from the main menu; from a stage's end, the level select again.</summary>
        internal static void ToSelect(GameRun run)
        {
            if (Runtime.ActiveScene == "MainScene") run.Do("press Kanom", "wait 1");
            else SceneManager.LoadScene("SelectIcePopLevel");
            // The short wait lets the scene switch take effect before the active scene is checked.
            run.Do("wait 0.1");
            Assert.Equal("SelectIcePopLevel", Runtime.ActiveScene);
        }

        /// <summary>
        /// Fails on the scene assertion when the level button opens a panel instead of the stage.
        /// Tests that expect a warning, season or refill panel therefore press the level button
        /// themselves.
        /// </summary>
        internal static CoreGameManagerIcePop PlayLevel(GameRun run, int level)
        {
            ToSelect(run);
            run.Do("press \"Level " + level + "\"", "wait 1");
            Assert.Equal("IcePopStage", Runtime.ActiveScene);
            // The returned manager gives tests the level number, the goalMoney thresholds and the
            // tutorial and hotting flags.
            return run.Get<CoreGameManagerIcePop>("CounterCoreGame");
        }

        internal static BuyerIcePop Buyer(GameRun run, int n)
        {
            // Slots are named Buyer1 to Buyer4 under Customers, so n is 1-based, matching what
            // WaitForOrder returns.
            return run.Get<BuyerIcePop>("Customers/Buyer" + n);
        }

        /// <summary>Waits until a customer (or a homeless one, who takes any food) shows an order that the test can serve, and gives its number (1-4).</summary>
        internal static int WaitForOrder(GameRun run, Func<BuyerIcePop, bool> wanted = null, bool homeless = false)
        {
            // At most 400 rounds of 0.5 s, or 200 s of game time, before the wait gives up with an
            // exception.
            for (int s = 0; s < 400; s++)
            {
                for (int n = 1; n <= 4; n++)
                {
                    BuyerIcePop b = Buyer(run, n);
                    // stageBuyer 2 together with canPlace is the state in which the tests treat an
                    // order as shown and able to take food. Comparing (typeBuyer == 16) with the
                    // homeless flag means a normal wait skips homeless customers and a homeless
                    // wait skips everyone else. The optional filter narrows further, for example
                    // to orders made only of bowls.
                    if (b.stageBuyer == 2 && b.canPlace && (b.typeBuyer == 16) == homeless && (wanted == null || wanted(b))) return n;
                }
                run.Do("wait 0.5");
            }
            throw new Exception("no customer ordered what the test waits for");
        }

        /// <summary>A bowl on the first free tray, with ice, the toppings and the syrup given (0 for none).</summary>
        internal static void MakeBowl(GameRun run, int toppingOne, int toppingTwo, int syrup)
        {
            // Every drag targets the bowl by its clone name, so the helper expects a single bowl
            // on screen; ServeBowls keeps to that by serving each bowl before it makes the next.
            run.Do("tap BowlStack", "tap IceCup", "drag IcePop_Bowl_" + toppingOne + " \"BowlIcePop(Clone)\"");
            if (toppingTwo != 0) run.Do("drag IcePop_Bowl_" + toppingTwo + " \"BowlIcePop(Clone)\"");
            // Syrup 1 maps to SodaRed and any other non-zero value maps to SodaGreen.
            if (syrup != 0) run.Do("drag " + (syrup == 1 ? "SodaRed" : "SodaGreen") + " \"BowlIcePop(Clone)\"");
        }

        /// <summary>Serves every bowl of a customer's order, one at a time; gives what the customer pays.</summary>
        internal static int ServeBowls(GameRun run, int n)
        {
            BuyerIcePop b = Buyer(run, n);
            // Parts whose foodSort is not 1 are not bowls and are skipped, so a mixed order is
            // only partly served.
            for (int i = 0; i < b.randomNumberFood; i++)
            {
                if (b.foodSort[i] != 1) continue;
                MakeBowl(run, b.icePopTypeOne[i], b.icePopTypeTwo[i], b.waterSweetType[i]);
                run.Do("drag \"BowlIcePop(Clone)\" Buyer" + n, "wait 0.1");
            }
            // totalMoney is read after serving. The stage total only rises when the customer's
            // coin is tapped, as the next test checks.
            return b.totalMoney;
        }

        /// <summary>
        /// Reads a static field on the manager rather than an instance, so it can be checked
        /// between scene loads.
        /// </summary>
        internal static int Stage { get { return CoreGameManagerIcePop.moneyTotalInStage; } }

        [Fact]
        public void ChoosingAnOpenLevelShowsItsStarsAndLoadsItsStage()
        {
            using (GameRun run = Returning(10, ("KanomLevel3Star", 2)))
            {
                ToSelect(run);
                // With two stars stored for level 3, stars 1 and 2 show the filled sprite and star
                // 3 the empty one.
                Assert.Equal(new[] { "UiStarSprite_1", "UiStarSprite_1", "UiStarSprite_0" },
                    new[] { 1, 2, 3 }.Select(s => run.Get<Image>("Level 3/Star_" + s).sprite.name));
                run.Do("press \"Level 3\"", "wait 1");
                Assert.Equal("IcePopStage", Runtime.ActiveScene);
                Assert.Equal(3, run.Get<CoreGameManagerIcePop>("CounterCoreGame").level);
                Assert.Equal("Level : 3", run.Get<Text>("PanelGameStart/Level").text);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void LockedSeasonAndRefillLevelsOpenTheirPanelsFirst()
        {
            using (GameRun run = Returning(12))
            {
                // Setting the first-time flag with only 4 portions of this topping left makes
                // level 8 show the refill panel instead of loading.
                PlayerPrefs.SetInt("FirstTimeWaterNut", 1);
                PlayerPrefs.SetInt("TimeToUseWaterNut", 4);
                ToSelect(run);
                // With the stall open to 12, level 13 is out of reach and shows the warning panel.
                run.Do("press \"Level 13\"", "wait 1");
                Assert.True(run.Find("PanelWarning").activeSelf);
                run.Do("press \"Level 11\"", "wait 1");
                Assert.True(run.Find("PanelSeason").activeSelf);
                Assert.Equal("SelectIcePopLevel", Runtime.ActiveScene);
                run.Do("press \"Level 8\"", "wait 1");
                Assert.True(run.Find("PanelRefillGas").activeSelf);
                Assert.Equal("SelectIcePopLevel", Runtime.ActiveScene);

                // Watching the ad fills the bowls and plays the level.
                run.Do("press PanelRefillGas/Yes", "wait 1");
                // The ad restores the topping's stock to 10.
                Assert.Equal(10, GameRun.Pref("TimeToUseWaterNut"));
                Assert.Equal("IcePopStage", Runtime.ActiveScene);
                Assert.Equal(8, run.Get<CoreGameManagerIcePop>("CounterCoreGame").level);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AStageRunsItsClockAndSendsCustomersWithOrders()
        {
            using (GameRun run = Returning(10))
            {
                PlayLevel(run, 2);
                int n = WaitForOrder(run);
                BuyerIcePop b = Buyer(run, n);
                // Level 2 asks for one bowl a customer, with toppings 1-2 and syrup 1.
                Assert.Equal(new List<int> { 1 }, b.foodSort);
                // Level 2 toppings are numbered 1 or 2, and the board sprite name carries the same
                // number.
                Assert.InRange(b.icePopTypeOne[0], 1, 2);
                Assert.Equal(1, b.waterSweetType[0]);
                Assert.Equal("bowlUi", run.Get<Image>("Buyer" + n + "/Board/Order1").sprite.name);
                Assert.Equal("icepop_" + b.icePopTypeOne[0], run.Get<Image>("Buyer" + n + "/Board/Order1/ToppingOne").sprite.name);
                string clock = run.Get<Text>("Canvas/Time").text;
                float patience = b.delayTimeWait;
                run.Do("wait 2");
                Assert.NotEqual(clock, run.Get<Text>("Canvas/Time").text);
                // At the normal rate, patience drops by one second per second, so 2 s of waiting
                // takes off 2, compared to one decimal place.
                Assert.Equal(patience - 2f, b.delayTimeWait, 1);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void OnHotLevelsPatienceRunsOutFasterUnlessTheIceboxIsUpgraded()
        {
            // Pairs of icebox level and patience lost in 2 s: with no upgrade the loss is 3 s (1.5
            // times the normal rate), and with icebox 3 it is the normal 2 s.
            foreach (var (icebox, drain) in new[] { (0, 3f), (3, 2f) })
            {
                using (GameRun run = Returning(12, ("IceboxLevelIcePop", icebox)))
                {
                    ToSelect(run);
                    // Without the icebox upgrade the season panel warns first; play anyway.
                    run.Do("press \"Level 11\"");
                    // The season panel appears only without the upgrade; with it, pressing level
                    // 11 loads the stage directly.
                    Assert.Equal(icebox == 0, run.Find("PanelSeason").activeSelf);
                    if (icebox == 0) run.Do("press PanelSeason/Play");
                    run.Do("wait 1");
                    CoreGameManagerIcePop core = run.Get<CoreGameManagerIcePop>("CounterCoreGame");
                    // The manager's hotting flag is set on level 11 only when the icebox is not
                    // upgraded.
                    Assert.Equal((11, icebox == 0), (core.level, core.hotting));
                    BuyerIcePop b = Buyer(run, WaitForOrder(run));
                    float patience = b.delayTimeWait;
                    run.Do("wait 2");
                    Assert.Equal(patience - drain, b.delayTimeWait, 1);
                    Assert.Empty(Runtime.Errors);
                }
            }
        }

        [Fact]
        public void MakingABowlTakesIceToppingsAndSyrupAndSavesThePortionsUsed()
        {
            using (GameRun run = Returning(10))
            {
                PlayLevel(run, 2);
                run.Do("wait 5");
                // Toppings 2 and 1 with syrup 1 give iceHave 1, popOne 2, popTwo 1 and sodaWater
                // 1.
                MakeBowl(run, 2, 1, 1);
                BowlIcePop bowl = run.Get<BowlIcePop>("BowlIcePop(Clone)");
                Assert.Equal((1, 2, 1, 1), (bowl.iceHave, bowl.popOne, bowl.popTwo, bowl.sodaWater));
                Assert.Equal(run.Find("Tray1"), bowl.tray);
                // Each of the three stocks used stands at 9 afterwards, one portion per bowl.
                Assert.Equal((9, 9, 9), (GameRun.Pref("TimeToUseWaterNut"), GameRun.Pref("TimeToUseBlackJelly"), GameRun.Pref("TimeToUseWaterRed")));

                // Without the tray upgrade one tray is open, so no second bowl comes.
                run.Do("tap BowlStack");
                Assert.Single(Runtime.AllObjects(), g => g.name == "BowlIcePop(Clone)");
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void EmptyBowlsBottlesAndTheIceCupAreRefilledForAFee()
        {
            using (GameRun run = Returning(10))
            {
                foreach (string topping in new[] { "WaterNut", "WaterRed" })
                {
                    // Both stocks are emptied after the first-time flag is set. Topping 1 and
                    // SodaRed then add nothing to the bowl, which shows they draw on WaterNut and
                    // WaterRed.
                    PlayerPrefs.SetInt("FirstTime" + topping, 1);
                    PlayerPrefs.SetInt("TimeToUse" + topping, 0);
                }
                PlayLevel(run, 2);
                run.Do("wait 5", "tap BowlStack", "tap IceCup", "drag IcePop_Bowl_1 \"BowlIcePop(Clone)\"", "drag SodaRed \"BowlIcePop(Clone)\"");
                BowlIcePop bowl = run.Get<BowlIcePop>("BowlIcePop(Clone)");
                Assert.Equal((0, 0), (bowl.popOne, bowl.sodaWater));

                // Each refill button costs 10, so the two presses put the stage at -20.
                run.Do("press UiIcePop_1", "press UiSoda_1");
                Assert.Equal(-20, Stage);
                // After 16 s both stocks are back at 10.
                run.Do("wait 16");
                Assert.Equal((10, 10), (GameRun.Pref("TimeToUseWaterNut"), GameRun.Pref("TimeToUseWaterRed")));
                // Pressing refill on a full stock charges nothing, so the total stays at -20.
                run.Do("press UiIcePop_1");
                Assert.Equal(-20, Stage);

                // The ice melts in 65 s; tapping the empty cup refills it in 3 s for 5.
                run.Do("wait 45", "tap IceCup");
                // While the cup refills it takes no ice; after the 3 s refill it can again, and
                // the stage is down a further 5, to -25.
                Assert.False(run.Get<LogicIceIcePop>("IceCup").canPutIceInCup);
                run.Do("wait 3.5");
                Assert.True(run.Get<LogicIceIcePop>("IceCup").canPutIceInCup);
                Assert.Equal(-25, Stage);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AServedOrderPaysAndItsCoinAddsMoneyAndExp()
        {
            using (GameRun run = Returning(10))
            {
                PlayLevel(run, 2);
                int n = WaitForOrder(run);
                BuyerIcePop b = Buyer(run, n);
                int toppings = b.icePopTypeTwo[0] == 0 ? 1 : 2;
                // At level 2 a bowl pays 8, plus 5 per topping, plus 2 for the syrup: one topping
                // gives 15, two give 20.
                Assert.Equal(8 + 5 * toppings + 2, ServeBowls(run, n));
                Assert.Equal(3, b.stageBuyer);
                Assert.Equal(0, Stage);
                run.Do("tap Coin" + n, "wait 0.1");
                Assert.Equal(8 + 5 * toppings + 2, Stage);
                // Tapping the coin raises the saved experience from the seeded 60 to 62.
                Assert.Equal(62, GameRun.Pref("Exp"));
                Assert.Equal("" + Stage, run.Get<Text>("Canvas/MoneyStage").text);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AWrongBowlIsRefusedAndABowlInTheBinCosts15()
        {
            using (GameRun run = Returning(10))
            {
                // With the sound switched off in the options, the stage plays no effect.
                run.Do("wait 0.5", "press SoundToggle");
                PlayLevel(run, 2);
                int n = WaitForOrder(run);
                BuyerIcePop b = Buyer(run, n);
                // The syrup is left out while level 2 orders always ask for syrup 1, so the
                // customer refuses the bowl: it stays on screen and the order part keeps foodSort
                // 1.
                MakeBowl(run, b.icePopTypeOne[0], b.icePopTypeTwo[0], 0);
                run.Do("drag \"BowlIcePop(Clone)\" Buyer" + n);
                Assert.NotNull(run.Find("BowlIcePop(Clone)"));
                Assert.Equal(1, b.foodSort[0]);
                AudioSource fx = run.Get<AudioSource>("SoundManager");
                Assert.Empty(fx.played);
                // Turning the effects flag back on in PlayerPrefs lets the bin's sound be
                // recorded.
                PlayerPrefs.SetInt("SoundFxBool", 1);
                run.Do("drag \"BowlIcePop(Clone)\" Bin", "wait 0.1");
                Assert.Contains("Trash_Audio", fx.played.Select(c => c.name));
                Assert.Null(run.Find("BowlIcePop(Clone)"));
                // Binning the bowl removes it and charges 15.
                Assert.Equal(-15, Stage);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void UpgradedToppingsRaiseWhatAServedBowlPays()
        {
            // Price per topping number with these upgrades, where index 0 stands for no topping. A
            // bowl with toppings 1 and 3 pays 8 + 10 + 6 + 2 = 26.
            int[] price = { 0, 10, 8, 6, 10 };
            using (GameRun run = Returning(13, ("LevelWaterNutIcePop", 3), ("LevelBlackJellyIcePop", 2), ("LevelBlueJellyIcePop", 1), ("LevelCrispyWaterIcePop", 3)))
            {
                PlayLevel(run, 13);
                var served = new HashSet<int>();
                // Serves bowl-only orders until every topping number from 1 to 4 has appeared in
                // at least one served bowl.
                while (served.Count < 4)
                {
                    int n = WaitForOrder(run, c => c.foodSort.All(f => f == 1));
                    BuyerIcePop b = Buyer(run, n);
                    int pays = 0;
                    for (int i = 0; i < b.randomNumberFood; i++)
                    {
                        pays += 8 + price[b.icePopTypeOne[i]] + price[b.icePopTypeTwo[i]] + 2;
                        served.UnionWith(new[] { b.icePopTypeOne[i], b.icePopTypeTwo[i] }.Where(t => t != 0));
                    }
                    Assert.Equal(pays, ServeBowls(run, n));
                    run.Do("tap Coin" + n);
                }
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void PassingAStageSavesStarsLevelAndMoneyWithItsBonusOnTheServer()
        {
            using (GameRun run = Returning(2, ("LevelBowlIcePop", 3), ("LevelWaterNutIcePop", 3), ("LevelBlackJellyIcePop", 3), ("LevelWaterRedIcePop", 3), ("MoneyBonusIcePop", 20)))
            {
                PlayerPrefs.SetInt("ShowSuggestPanel", 2);
                CoreGameManagerIcePop core = PlayLevel(run, 2);
                // Serves and collects until the stage total reaches goalMoney[2], the highest of
                // the three goals, which earns three stars.
                while (Stage < core.goalMoney[2])
                {
                    int n = WaitForOrder(run);
                    ServeBowls(run, n);
                    run.Do("tap Coin" + n);
                }
                int earned = Stage;
                // The wait lets the stage clock run out so that the end panel appears.
                run.Do("wait 125");
                Assert.True(run.Find("PanelEndGame").activeSelf);
                Assert.Equal(3, GameRun.Pref("IcePopLevel 2Star"));
                Assert.Equal(3, GameRun.Pref("Level_IcePop"));
                // The bonus is a tenth of the earnings, with integer division: earning 203 gives a
                // bonus of 20 and Money of 223.
                Assert.Equal(earned + earned / 10, GameRun.Pref("Money"));
                Assert.Equal("" + earned / 10, run.Get<Text>("PanelEndGame/Bonus").text);
                Dictionary<string, string> record = run.Server.Player(GameRun.Device);
                // The server record unlocks level 3, saves three stars for level 2 and stores the
                // cash including the bonus.
                Assert.Equal(("3", "3", "" + (earned + earned / 10)), (record["UnlockKanom"], record["KanomLevel2Star"], record["Cash"]));

                Assert.Equal("Next", run.Get<Image>("PanelEndGame/ReplayOrNext").sprite.name);
                // After a pass the end button shows Next and loads the following level.
                run.Do("press PanelEndGame/ReplayOrNext", "wait 1");
                Assert.Equal("IcePopStage", Runtime.ActiveScene);
                Assert.Equal(3, run.Get<CoreGameManagerIcePop>("CounterCoreGame").level);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Theory]
        [InlineData(3, null)]
        [InlineData(0, "Play")]
        [InlineData(0, "Upgrade")]
        public void NextBeforeASeasonLevelOffersTheSeasonPanelUnlessTheIceboxIsUpgraded(int icebox, string button)
        {
            using (GameRun run = Returning(10, ("IceboxLevelIcePop", icebox), ("LevelBowlIcePop", 3), ("LevelWaterNutIcePop", 3), ("LevelBlackJellyIcePop", 3),
                ("LevelBlueJellyIcePop", 3), ("LevelWaterRedIcePop", 3), ("LevelWaterGreenIcePop", 3)))
            {
                PlayerPrefs.SetInt("ShowSuggestPanel", 2);
                CoreGameManagerIcePop core = PlayLevel(run, 10);
                // goalMoney[0] is the lowest goal, enough to pass level 10 and open the Next
                // button.
                while (Stage < core.goalMoney[0])
                {
                    int n = WaitForOrder(run, c => c.foodSort.All(f => f == 1));
                    ServeBowls(run, n);
                    run.Do("tap Coin" + n);
                }
                run.Do("wait 145", "press PanelEndGame/ReplayOrNext", "wait 1");
                // The season panel sits between level 10 and level 11 only when the icebox level
                // is below 3.
                Assert.Equal(icebox < 3, run.Find("PanelSeason").activeSelf);
                if (button != null) run.Do("press PanelSeason/" + button, "wait 1");
                if (button == "Upgrade")
                {
                    Assert.Equal("UpGradeIcePopShop", Runtime.ActiveScene);
                    // The Upgrade button leads to the upgrade shop, whose cash display is read
                    // through the shop tests' helper.
                    Assert.Equal("1800", UpGradeShopTests.Text(run, "cashShow"));
                }
                else Assert.Equal(11, run.Get<CoreGameManagerIcePop>("CounterCoreGame").level);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void ALostStageKeepsItsGoldLevelsUpAndOffersAReplayAndAFreeTrialEndsAtLevelFive()
        {
            // Level 4 with the stall open to 5 and 150 experience, so the level-up threshold is
            // crossed during the stage.
            using (GameRun run = Returning(5, ("Xp", 150)))
            {
                PlayerPrefs.SetInt("ShowSuggestPanel", 2);
                PlayLevel(run, 4);
                // A homeless customer takes any bowl and leaves a gold coin.
                int n = WaitForOrder(run, null, true);
                MakeBowl(run, 1, 0, 0);
                // The coin is tapped twice with a pause between the taps. Afterwards the money
                // total is still 0 and one gold is counted.
                run.Do("drag \"BowlIcePop(Clone)\" Buyer" + n, "tap Coin" + n, "wait 0.1", "tap Coin" + n);
                Assert.Equal((0, 1), (Stage, CoreGameManagerIcePop.goldTotalInStage));
                // Ending at 0 money fails the stage: no stars are saved and the open level stays
                // at 5.
                run.Do("wait 100");
                Assert.Equal("Replay", run.Get<Image>("PanelEndGame/ReplayOrNext").sprite.name);
                Assert.Equal(0, GameRun.Pref("IcePopLevel 4Star"));
                Assert.Equal(5, GameRun.Pref("Level_IcePop"));
                // The experience reached level 3: the level board's panel paid its bonus.
                Assert.NotNull(run.Find("Canvas/LevelUpPanel(Clone)"));
                // Player level 3, Money 200 and Gold 5 (the stage's 1 plus 4), with the new level
                // also sent to the server.
                Assert.Equal((3, 200, 1 + 4), (GameRun.Pref("LevelPlayer"), GameRun.Pref("Money"), GameRun.Pref("Gold")));
                Assert.Equal("3", run.Server.Player(GameRun.Device)["Level"]);
                run.Do("press PanelEndGame/SelectLevel", "wait 1");
                Assert.Equal("SelectIcePopLevel", Runtime.ActiveScene);

                // Marks the free trial as running before the level select is reopened.
                PlayerPrefs.SetInt("GetFreeStateKanom", 1);
                ToSelect(run);
                run.Do("press \"Level 6\"", "wait 1");
                // Level 6 is out of reach during the trial, as it is beyond the open level 5.
                Assert.True(run.Find("PanelWarning").activeSelf);
                // Level 5 is played through to its end, after which the game returns to MainScene
                // rather than the stage's end panel.
                run.Do("press \"Level 5\"", "wait 1", "wait 85");
                Assert.Equal("MainScene", Runtime.ActiveScene);
                // The trial is over (2), and MainScene opened the unlock panel by itself (3).
                Assert.Equal((5, 3), (GameRun.Pref("Level_IcePop"), GameRun.Pref("GetFreeStateKanom")));
                Assert.True(run.Get<ControlUnlockStage>("PanelUnlock").showing);
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
