/*
 * Drives the curry-rice stall through GameRun scripts of presses, taps, drags and waits in game
 * seconds, then checks the scene, texts, sprites, component fields, saved prefs and the server's
 * player record. Record builds a returning player's data, Returning starts it to MainScene,
 * ToLevels reaches SelectCurryOnRiceLevel from there or from a stage, and Play presses a level
 * button and returns the stage's CoreGameManagerCurryRice. Plate, ServePlates and ServeAll then
 * act as the cook, reading each seated customer's order fields to know what to make. Every test
 * ends by asserting that Runtime.Errors stayed empty.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>The curry-on-rice stall: its level select, its stage, the customers' orders and the kitchen.</summary>
    public class CurryRiceTests
    {
        /// <summary>
        /// Indexed by curry type minus one, so the order value 1 drags from TrayKraPao and 3 from
        /// TrayMooWan; a value of 0 means no curry and is never looked up.
        /// </summary>
        static readonly string[] Trays = { "TrayKraPao", "TrayPudPhuk", "TrayMooWan", "TrayYum", "TrayKeowWan", "TrayGangJud" };

        /// <summary>
        /// A returning player whose curry-rice levels are open up to the one given (so the levels
        /// below it play without their tutorials), at the curry-rice level select.
        /// </summary>
        internal static GameRun AtLevels(int unlocked, params string[] record)
        {
            return ToLevels(Returning(unlocked, record));
        }

        internal static GameRun Returning(int unlocked, params string[] record)
        {
            return new GameRun().Player(Record(unlocked, record)).StartToMain();
        }

        static Dictionary<string, string> Record(int unlocked, params string[] record)
        {
            // Level 3 with 200 experience, Somtum at 10 and RadKhao open up to unlocked; the extra
            // record pairs are written over these, so a test can raise Level or Xp.
            var data = new Dictionary<string, string> { { "Level", "3" }, { "Xp", "200" }, { "UnlockSomtum", "10" }, { "UnlockRadKhao", unlocked.ToString() } };
            // Reads key/value pairs; a trailing key with no value is dropped, so ("Level", "5",
            // "Xp") sets only Level.
            for (int i = 0; i + 1 < record.Length; i += 2) data[record[i]] = record[i + 1];
            return data;
        }

        /// <summary>The RadKhao stall from the main menu; from a stage, the level select again.</summary>
        internal static GameRun ToLevels(GameRun run)
        {
            // MainScene reaches the level select through its RadKhao button; from a stage the
            // scene is requested directly, and because LoadScene switches only at the end of the
            // frame, the short wait below lets the assertion see the new scene.
            if (Runtime.ActiveScene == "MainScene") run.Do("press RadKhao", "wait 1");
            else SceneManager.LoadScene("SelectCurryOnRiceLevel");
            run.Do("wait 0.1");
            Assert.Equal("SelectCurryOnRiceLevel", Runtime.ActiveScene);
            return run;
        }

        internal static CoreGameManagerCurryRice Play(GameRun run, int level)
        {
            // The one-second wait covers the scene load. A locked level, or one that opens a panel
            // first, stays in the level select and fails the assertion, which is why those tests
            // press the level buttons themselves.
            run.Do("press Level" + level, "wait 1");
            Assert.Equal("CurryOnRiceStage", Runtime.ActiveScene);
            return run.Get<CoreGameManagerCurryRice>("CounterCoreGame");
        }

        internal static BuyerCurryRice Customer(GameRun run, int i) { return run.Get<BuyerCurryRice>("Customer" + i); }

        /// <summary>
        /// A static field of the stage manager, read without an instance; it goes below zero when
        /// bins and refills cost more than the coins taken.
        /// </summary>
        static int StageMoney { get { return CoreGameManagerCurryRice.moneyTotalInStage; } }

        /// <summary>A plate on the first free slot, with rice and the curries given.</summary>
        internal static DishRice Plate(GameRun run, params int[] curries)
        {
            // Tapping Plates puts out an empty plate and PotRice adds the rice; curries of 0 are
            // skipped, so Plate(run, 2, 0) drags from TrayPudPhuk only.
            run.Do("tap Plates", "tap PotRice");
            foreach (int c in curries.Where(c => c > 0)) run.Do("drag " + Trays[c - 1] + " DishRice(Clone)");
            return run.Get<DishRice>("DishRice(Clone)");
        }

        /// <summary>
        /// Serves every plate a seated customer ordered, as its order board shows it, frying its egg
        /// or omelet first (on the fastest pan and bowl); a plate the customer did not wait for goes
        /// to the bin.
        /// </summary>
        static void ServePlates(GameRun run, int i)
        {
            BuyerCurryRice b = Customer(run, i);
            // Stops as soon as the customer leaves the seated state 2, which the last matching
            // plate brings about (state 3), so a customer who has gone gets no further plates.
            for (int slot = 0; slot < b.curryRiceNumber && b.stageBuyer == 2; slot++)
            {
                // Egg code 2 is an omelet, beaten in the bowl for 4.2 s and then poured and fried
                // for 1.2 s; code 1 is a fried egg, 1.2 s on the pan; either is laid on the plate
                // after its curries.
                int egg = b.eggFried[slot];
                if (egg == 2) run.Do("drag PanelEgg BowlOmelet", "wait 4.2", "drag BowlOmelet PanKai", "wait 1.2");
                if (egg == 1) run.Do("drag PanelEgg PanKai", "wait 1.2");
                Plate(run, b.curryRiceTypeOne[slot], b.curryRiceTypeTwo[slot]);
                if (egg > 0) run.Do("drag PanKai DishRice(Clone)");
                run.Do("drag DishRice(Clone) Customer" + i, "wait 0.1");
                // A plate the customer did not take stays out; binning it keeps DishRice(Clone)
                // pointing at the next new plate instead of the old one.
                if (run.Find("DishRice(Clone)") != null) run.Do("drag DishRice(Clone) Bin", "wait 0.1");
            }
        }

        // ---- orders (PatternOderCurryRice) ----

        [Fact]
        public void CustomersOrderOnlyWhatTheirLevelHasAndAServedOrderPays()
        {
            using (var run = AtLevels(2))
            {
                // Level 1 after 20 s has exactly two seated customers, each wanting one plate of a
                // single curry of type 1 or 2; a zero sum of second curry and egg means neither
                // was asked for.
                Play(run, 1);
                run.Do("wait 20");
                List<BuyerCurryRice> seated = Enumerable.Range(0, 4).Select(i => Customer(run, i)).Where(b => b.stageBuyer == 2).ToList();
                Assert.Equal(2, seated.Count);
                foreach (BuyerCurryRice b in seated)
                {
                    Assert.Equal(new[] { 1 }, b.foodSort);
                    Assert.InRange(b.curryRiceTypeOne[0], 1, 2);
                    Assert.Equal(0, b.curryRiceTypeTwo[0] + b.eggFried[0]);
                }
                ServePlates(run, 0);
                Assert.Equal(3, Customer(run, 0).stageBuyer);
                // Collecting the coin adds the full order's 15 to the stage money.
                run.Do("tap Coin0");
                Assert.Equal(15, StageMoney);
                // The next customer's board shows the sprite of one of the two curries this level
                // offers.
                Assert.Contains(run.Get<Image>("Customer1/Order/Food0/Curry1").sprite.name, new[] { "kraPaoUi_0", "PudPukUi_0" });
                Assert.Empty(Runtime.Errors);
            }
            using (var run = AtLevels(23))
            {
                // At level 22 the first customer's first board item is the fish. The loop then
                // samples the seated customers every 4 s for 20 s, expecting food codes 1 to 3
                // (plate, chili sauce, fish), and requires both chili sauce and fish to turn up
                // across the samples.
                Play(run, 22);
                run.Do("wait 14");
                Assert.Equal("fishUi_0", Customer(run, 0).UiFood[0].sprite.name);
                var orders = new List<int>();
                for (int t = 0; t < 5; t++)
                {
                    run.Do("wait 4");
                    foreach (BuyerCurryRice b in Enumerable.Range(0, 4).Select(i => Customer(run, i)).Where(b => b.stageBuyer == 2))
                    {
                        Assert.InRange(b.foodSort.Count, 1, 4);
                        Assert.All(b.foodSort, f => Assert.InRange(f, 1, 3));
                        // Only the first curryRiceNumber first curries and the non-zero second
                        // curries are checked; entries past the ordered plates and zero second
                        // curries are not curries to serve.
                        Assert.All(b.curryRiceTypeOne.Take(b.curryRiceNumber).Concat(b.curryRiceTypeTwo.Where(c => c > 0)), c => Assert.InRange(c, 1, 5));
                        Assert.All(b.eggFried, e => Assert.InRange(e, 0, 2));
                        orders.AddRange(b.foodSort);
                    }
                }
                Assert.Contains(3, orders);
                Assert.Contains(2, orders);
                Assert.Empty(Runtime.Errors);
            }
        }

        // ---- choosing a level ----

        [Fact]
        public void AnOpenLevelLoadsTheStageAtItAndALockedOneWarns()
        {
            using (var run = AtLevels(3, "RadKhaoLevel1Star", "2"))
            {
                // With RadKhaoLevel1Star at 2, level 1's second star shows the _1 sprite and its
                // third the _0 sprite.
                Assert.Equal("UiStarSprite_1", run.Get<Image>("Level1/Star_2").sprite.name);
                Assert.Equal("UiStarSprite_0", run.Get<Image>("Level1/Star_3").sprite.name);
                // Level 5 is above the unlocked 3, so the scene stays and the warning panel opens.
                run.Do("press Level5", "wait 1");
                Assert.Equal("SelectCurryOnRiceLevel", Runtime.ActiveScene);
                Assert.True(run.Find("PanelWarning").activeSelf);
                Assert.Equal("This level is locked. Pass the levels before it first!", run.Get<Text>("PanelWarning/Message").text);
                run.Do("press PanelWarning/Close");
                Assert.Equal(3, Play(run, 3).level);
                Assert.Equal("Level : 3", run.Get<Text>("PanelGameStart/Level").text);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void HotLevelsAskForTheAirConAndDrainPatienceFaster()
        {
            using (var run = AtLevels(12))
            {
                // Level 11 first opens PanelSeason in the level select, and only its Play button
                // loads the stage.
                run.Do("press Level11", "wait 1");
                Assert.True(run.Find("PanelSeason").activeSelf);
                Assert.Equal("SelectCurryOnRiceLevel", Runtime.ActiveScene);
                run.Do("press PanelSeason/Play", "wait 1");
                CoreGameManagerCurryRice game = run.Get<CoreGameManagerCurryRice>("CounterCoreGame");
                Assert.Equal(11, game.level);
                run.Do("wait 14");
                float before = Customer(run, 0).delayTimeWait;
                run.Do("wait 2");
                // Without air conditioning the patience drops by 3 in 2 s, 1.5 a second; with
                // AirConLevelCurryRice at 3 the same 2 s take only 2, both checked to one decimal.
                Assert.Equal(3f, before - Customer(run, 0).delayTimeWait, 1);
            }
            using (var run = AtLevels(12, "AirConLevelCurryRice", "3"))
            {
                Assert.Equal(11, Play(run, 11).level);
                run.Do("wait 14");
                float before = Customer(run, 0).delayTimeWait;
                run.Do("wait 2");
                Assert.Equal(2f, before - Customer(run, 0).delayTimeWait, 1);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void FromLevel9AUsedTrayAsksForARefillWhoseYesRefillsThroughAnAd()
        {
            using (var run = Returning(12))
            {
                // Both values go in before the level select, so the KraPao tray starts the stage
                // with 4 uses; level 8 asks nothing, while level 9 opens PanelRefillGas.
                PlayerPrefs.SetInt("FirstTimeKraPaoCurryRice", 1);
                PlayerPrefs.SetInt("TimeToUseKraPaoCurryRice", 4);
                ToLevels(run).Do("press Level8", "wait 1");
                Assert.Equal(8, run.Get<CoreGameManagerCurryRice>("CounterCoreGame").level);
                ToLevels(run).Do("press Level9", "wait 1");
                Assert.True(run.Find("PanelRefillGas").activeSelf);
                // No starts the stage with the 4 uses kept; Yes shows a rewarded video and starts
                // it with 10, and the end-game ad counter reads 0 afterwards.
                run.Do("press PanelRefillGas/No", "wait 1");
                Assert.Equal(9, run.Get<CoreGameManagerCurryRice>("CounterCoreGame").level);
                Assert.Equal(4, run.Get<CurryRiceTray>("TrayKraPao").timeToUse);
                ToLevels(run).Do("press Level9", "wait 0.1", "press PanelRefillGas/Yes", "wait 1");
                Assert.Contains("Ad shown: rewardedVideo", run.Output);
                Assert.Equal(9, run.Get<CoreGameManagerCurryRice>("CounterCoreGame").level);
                Assert.Equal(10, run.Get<CurryRiceTray>("TrayKraPao").timeToUse);
                Assert.Equal(0, GameRun.Pref("CountAdsEndgame"));
                Assert.Empty(Runtime.Errors);
            }
        }

        // ---- the stage ----

        [Fact]
        public void TheClockRunsAndCustomersComeOrderAndLoseTheirPatience()
        {
            using (var run = AtLevels(3))
            {
                Play(run, 2);
                // Level 2 lasts 80 s; after 14 s the clock reads 01:12, so only 8 of those seconds
                // came off it, the rest passing while the start panel was up.
                Assert.Equal("01:20", run.Get<Text>("Time").text);
                Assert.True(run.Find("PanelGameStart").activeSelf);
                run.Do("wait 14");
                Assert.False(run.Find("PanelGameStart").activeSelf);
                Assert.Equal("01:12", run.Get<Text>("Time").text);
                BuyerCurryRice first = Customer(run, 0);
                Assert.Equal(2, first.stageBuyer);
                Assert.Equal("dishRiceUi_0", run.Get<Image>("Customer0/Order/Food0").sprite.name);
                Assert.InRange(run.Get<Image>("Customer0/Patience").fillAmount, 0.5f, 0.99f);
                Assert.InRange(int.Parse(run.Get<Text>("CustomersLeft").text), 0, 8);
                // Unserved, the customer leaves when the patience runs out, and pays nothing.
                run.Until(() => first.stageBuyer != 2, 40f);
                Assert.Equal(0, first.totalMoney);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void APlateGetsRiceAndTwoCurriesFromTraysThatCountDownAndRefillFor10()
        {
            using (var run = Returning(3))
            {
                PlayerPrefs.SetInt("FirstTimeMooWanCurryRice", 1);
                // The MooWan tray starts empty, so its refill can be timed below.
                PlayerPrefs.SetInt("TimeToUseMooWanCurryRice", 0);
                Play(ToLevels(run), 3);
                // Asking to refill the KraPao tray, which still has uses, charges nothing, as the
                // 0 stage money shows.
                run.Do("press UiTrayKraPao");
                Assert.Equal(0, StageMoney);
                // Of the curries 1, 2, 1, 3 only the first two go on: the plate holds at most two,
                // so the later drags are refused.
                DishRice dish = Plate(run, 1, 2, 1, 3);
                Assert.Equal(new[] { 1, 1, 2, 0 }, new[] { dish.rice, dish.typeCurryOne, dish.typeCurryTwo, dish.kai });
                Assert.Equal("kraPaoSP_0", run.Get<SpriteRenderer>("DishRice(Clone)/CurryOne").sprite.name);
                // KraPao and PudPhuk both save 9, so the refused second KraPao scoop took no use
                // from its tray.
                Assert.Equal(9, GameRun.Pref("TimeToUseKraPaoCurryRice"));
                Assert.Equal(9, GameRun.Pref("TimeToUsePudPhukCurryRice"));
                // A second tap on Plates while this plate is out adds none.
                run.Do("tap Plates");
                Assert.Single(Runtime.AllObjects(), g => g.name == "DishRice(Clone)");
                // Two refill presses on the empty MooWan tray cost 10 only once, and after 15 s
                // the tray holds 10 uses.
                run.Do("press UiTrayMooWan", "press UiTrayMooWan");
                Assert.Equal(-10, StageMoney);
                run.Do("wait 15");
                Assert.Equal(10, GameRun.Pref("TimeToUseMooWanCurryRice"));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AMatchingPlateIsServedAFullOrderPaysAndTheBinCosts10()
        {
            // With the sound switched off in the options, the stage plays no effect.
            using (var run = ToLevels(Returning(3).Do("wait 0.5", "press SoundToggle")))
            {
                Play(run, 2);
                run.Do("wait 14");
                BuyerCurryRice first = Customer(run, 0);
                // 3 minus the ordered curry gives the other of types 1 and 2, e.g. an order of 2
                // gets a plate of KraPao (1), so the customer refuses it and the plate stays at
                // its place on the counter.
                Plate(run, 3 - first.curryRiceTypeOne[0]);
                run.Do("drag DishRice(Clone) Customer0");
                Assert.Equal(new[] { 1 }, first.foodSort);
                Assert.Equal(new Vector3(-9.98f, 0.32f, 0f), run.Find("DishRice(Clone)").transform.position);
                // Binning the plate costs 10.
                run.Do("drag DishRice(Clone) Bin", "wait 0.3");
                Assert.Null(run.Find("DishRice(Clone)"));
                Assert.Equal(-10, StageMoney);
                AudioSource fx = run.Get<AudioSource>("SoundManager");
                Assert.Empty(fx.played);
                // Switching SoundFxBool on mid-stage is enough for the serve sound to play, so the
                // effect reads the setting when it plays.
                PlayerPrefs.SetInt("SoundFxBool", 1);
                ServePlates(run, 0);
                Assert.Contains("CustomerServe_Audio", fx.played.Select(clip => clip.name));
                Assert.Equal(3, first.stageBuyer);
                Assert.Equal(15, first.moneyObj.moneyInt);
                // The stage money goes from -10 to 5 with the 15 coin, and the saved Exp goes from
                // the record's 200 to 202.
                run.Do("tap Coin0", "wait 0.1");
                Assert.Equal("5", run.Get<Text>("StageMoney").text);
                Assert.Equal(202, GameRun.Pref("Exp"));
                // At the end the panel counts the few coins up into the saved total.
                run.Do("wait 75");
                Assert.Equal(GameRun.Pref("Money").ToString(), run.Get<Text>("PanelEndGame/MoneyTotal").text);
                Assert.Empty(Runtime.Errors);
            }
        }

        // ---- the end of a stage ----

        /// <summary>Serves every seated customer's plates, and takes the coin, until the stage ends.</summary>
        static void ServeAll(GameRun run)
        {
            // At most 60 rounds of a 2 s wait plus the serving, which outlasts a stage; it stops
            // as soon as the end panel shows.
            for (int t = 0; t < 60 && !run.Find("PanelEndGame").activeSelf; t++)
            {
                run.Do("wait 2");
                for (int i = 0; i < 4; i++)
                {
                    if (Customer(run, i).stageBuyer != 2) continue;
                    ServePlates(run, i);
                    run.Do("tap Coin" + i);
                }
            }
        }

        [Fact]
        public void TheEndGivesStarsOpensTheNextLevelPaysWithTheBonusLevelsUpAndSaves()
        {
            using (var run = Returning(2, "Level", "3", "Xp", "295", "LevelRiceCurryRice", "3", "LevelKraPaoCurryRice", "3", "LevelPudPhukCurryRice", "3", "MoneyBonusCurryRice", "20"))
            {
                PlayerPrefs.SetInt("ShowSuggestPanel", 1);
                int money = GameRun.Pref("Money");
                Play(ToLevels(run), 2);
                ServeAll(run);
                run.Do("wait 3");
                int earned = int.Parse(run.Get<Text>("PanelEndGame/MoneyEarned").text);
                Assert.True(run.Find("PanelEndGame").activeSelf);
                Assert.InRange(earned, 155, 400);
                // The bonus is a tenth of the earnings with integer division, e.g. 237 earned
                // gives 23.
                Assert.Equal(earned / 10, int.Parse(run.Get<Text>("PanelEndGame/MoneyBonus").text));
                // The coins' experience passed player level 3: the level board's panel pays its 300.
                Assert.Equal(4, GameRun.Pref("LevelPlayer"));
                Assert.NotNull(run.Find("Canvas/LevelUpPanel(Clone)"));
                // The saved money is the money before, plus the level-up panel's 300, the earnings
                // and the bonus; with 5000 before and 237 earned, that is 5560.
                Assert.Equal(money + 300 + earned + earned / 10, GameRun.Pref("Money"));
                // Serving every customer gives level 2 three stars and opens level 3, both locally
                // and in the server record, whose Cash matches the saved money.
                Assert.Equal(3, GameRun.Pref("CurryRiceLevel 2Star"));
                Assert.Equal(3, GameRun.Pref("Level_CurryRice"));
                Dictionary<string, string> record = run.Server.Player(GameRun.Device);
                Assert.Equal("3", record["UnlockRadKhao"]);
                Assert.Equal("3", record["RadKhaoLevel2Star"]);
                Assert.Equal(GameRun.Pref("Money").ToString(), record["Cash"]);
                // The _1 sprite is shown when the level was passed, and pressing the button starts
                // level 3.
                Assert.Equal("ReplayOrNextSprite_1", run.Get<Image>("PanelEndGame/ReplayOrNext").sprite.name);
                run.Do("press ReplayOrNext", "wait 1");
                Assert.Equal(3, run.Get<CoreGameManagerCurryRice>("CounterCoreGame").level);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AfterTheLevelBeforeAHotOneNextOffersTheSeasonPanelUnlessTheAirConIsFull()
        {
            // Runs once with no air conditioning and once with it at 3; either way Next after
            // level 10 leads to level 11, through PanelSeason only when there is none.
            foreach (string airCon in new[] { "0", "3" })
            {
                using (var run = Returning(11, "AirConLevelCurryRice", airCon, "LevelRiceCurryRice", "3", "LevelKraPaoCurryRice", "3", "LevelPudPhukCurryRice", "3",
                    "LevelMooWanCurryRice", "3", "LevelYumCurryRice", "3", "LevelSpeedPanCurryRice", "3", "LevelBowlOmeletCurryRice", "3", "LevelGasTimesCurryRice", "3"))
                {
                    PlayerPrefs.SetInt("ShowSuggestPanel", 1);
                    Play(ToLevels(run), 10);
                    ServeAll(run);
                    run.Do("wait 3", "press ReplayOrNext", "wait 1");
                    if (airCon == "0")
                    {
                        Assert.True(run.Find("PanelSeason").activeSelf);
                        run.Do("press PanelSeason/Play", "wait 1");
                    }
                    Assert.Equal(11, run.Get<CoreGameManagerCurryRice>("CounterCoreGame").level);
                    Assert.Empty(Runtime.Errors);
                }
            }
        }

        /// <summary>A returning player in the main menu, with the device counters given.</summary>
        static GameRun Ready(int unlocked, params string[] prefs)
        {
            GameRun run = new GameRun().Player(Record(unlocked));
            PlayerPrefs.SetInt("ShowSuggestPanel", 1);
            // Counters are written as ints after the record and before StartToMain; as in Record,
            // a trailing key with no value is dropped.
            for (int i = 0; i + 1 < prefs.Length; i += 2) PlayerPrefs.SetInt(prefs[i], int.Parse(prefs[i + 1]));
            return run.StartToMain();
        }

        /// <summary>Plays a level to its end without serving anyone.</summary>
        static GameRun PlayOut(GameRun run, int level)
        {
            CoreGameManagerCurryRice game = Play(run, level);
            // Waits the stage's time plus 9 s, enough for the seconds before the clock starts and
            // for the end panel to appear.
            return run.Do("wait " + (game.timeInStage + 9f));
        }

        [Fact]
        public void EndButtonsShowTheAdOrTheRateUsPanelFirstWhenDueAndATrialPlaysLevels1To5Only()
        {
            using (GameRun run = PlayOut(ToLevels(Ready(10, "CountAdsEndgame", "3")), 9))
            {
                // With nobody served, the button shows the _0 sprite.
                Assert.Equal("ReplayOrNextSprite_0", run.Get<Image>("PanelEndGame/ReplayOrNext").sprite.name);
                run.Do("press SelectLevel", "wait 0.5");
                // A CountAdsEndgame of 3 makes SelectLevel show PanelBeforeAds first; 2.5 s later
                // the rewarded video is shown, the level select loads and the counter is back at
                // 0.
                Assert.True(run.Find("PanelBeforeAds").activeSelf);
                run.Do("wait 2.5");
                Assert.Contains("Ad shown: rewardedVideo", run.Output);
                Assert.Equal("SelectCurryOnRiceLevel", Runtime.ActiveScene);
                Assert.Equal(0, GameRun.Pref("CountAdsEndgame"));
                Assert.Empty(Runtime.Errors);
            }
            using (GameRun run = PlayOut(ToLevels(Ready(10, "CountRateUsEndgame", "4")), 9))
            {
                run.Do("press SelectLevel", "wait 1");
                // A CountRateUsEndgame of 4 puts PanelRateUs in front of the level select; RateNow
                // saves RateUs as 1 and opens one address.
                Assert.True(run.Find("PanelRateUs").activeSelf);
                run.Do("press RateNow", "wait 1");
                Assert.Equal(1, GameRun.Pref("RateUs"));
                Assert.Single(Application.OpenedUrls);
                Assert.Equal("SelectCurryOnRiceLevel", Runtime.ActiveScene);
                Assert.Empty(Runtime.Errors);
            }
            // A trial (the Somtum level 5 reward, given after some curry-rice levels were played) plays
            // levels 1-5 only, and ends at level 5 with the stall back at 5.
            using (GameRun run = Ready(8, "GetFreeStateRadkhao", "3"))
            {
                // With GetFreeStateRadkhao at 3 and curry rice open to 8, the FreeTrialRadKhao
                // button starts a trial in which level 6 is refused with the warning.
                run.Do("press RadKhao", "wait 0.5", "press FreeTrialRadKhao", "wait 0.1", "press Level6", "wait 1");
                Assert.True(run.Find("PanelWarning").activeSelf);
                Assert.Equal("SelectCurryOnRiceLevel", Runtime.ActiveScene);
                PlayOut(run.Do("press PanelWarning/Close"), 5);
                Assert.Equal("MainScene", Runtime.ActiveScene);
                // Ending level 5 returns to MainScene with Level_CurryRice set to 5.
                Assert.Equal(5, GameRun.Pref("Level_CurryRice"));
                // The trial is over (2), and MainScene opened the unlock panel by itself (3).
                Assert.Equal(3, GameRun.Pref("GetFreeStateRadkhao"));
                Assert.True(run.Get<ControlUnlockStage>("PanelUnlock").showing);
                Assert.Empty(Runtime.Errors);
            }
        }

        // ---- eggs, omelets, fish, chili sauce and water ----

        [Fact]
        public void AFriedEggCooksThenBurnsGoesOnAPlateTheSpareTrayOrTheBinAndAnEmptyPanRefillsFor50()
        {
            using (var run = Returning(8))
            {
                PlayerPrefs.SetInt("FirstTimeGasKaiDaow", 1);
                // The pan starts with 3 eggs; one egg takes it to 2 and the next two take it to 0,
                // which makes the later tap a paid refill.
                PlayerPrefs.SetInt("timeToCookEgg", 3);
                Play(ToLevels(run), 7);
                GasKaiDaow pan = run.Get<GasKaiDaow>("PanKai");
                run.Do("drag PanelEgg PanKai", "wait 0.1");
                Assert.Equal(1, pan.stageCook);
                Assert.Equal(2, GameRun.Pref("timeToCookEgg"));
                // After 7 s the egg is done (stage 2); a plate takes it as kai 1 and the pan is
                // empty again (0).
                run.Do("wait 7");
                Assert.Equal(2, pan.stageCook);
                DishRice dish = Plate(run, 1);
                run.Do("drag PanKai DishRice(Clone)");
                Assert.Equal(1, dish.kai);
                Assert.Equal(0, pan.stageCook);

                // A cooked egg dragged to TrayEgg waits there (stageEgg 1) until a plate takes it
                // from the tray.
                run.Do("drag PanelEgg PanKai", "wait 7.1", "drag PanKai TrayEgg");
                Assert.Equal(1, run.Get<TrayEgg>("TrayEgg").stageEgg);
                run.Do("drag DishRice(Clone) Bin", "wait 0.3");
                DishRice second = Plate(run, 2);
                run.Do("drag KaiDaow(Clone) DishRice(Clone)");
                Assert.Equal(1, second.kai);
                Assert.Equal(0, run.Get<TrayEgg>("TrayEgg").stageEgg);

                // Left for 17.1 s the egg burns (stage 3); binning it from the pan costs 5, on top
                // of the 10 for the plate binned earlier, hence -15.
                run.Do("drag PanelEgg PanKai", "wait 17.1");
                Assert.Equal(3, pan.stageCook);
                run.Do("drag PanKai Bin", "wait 0.3");
                Assert.Equal(-15, StageMoney);
                // The empty pan's refill costs 50, so -15 - 50 = -65, and 7.1 s later the pan
                // holds 10 eggs.
                run.Do("tap PanKai");
                Assert.Equal(-65, StageMoney);
                run.Do("wait 7.1");
                Assert.Equal(10, GameRun.Pref("timeToCookEgg"));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AnOmeletIsBeatenInTheBowlPouredOnThePanAndServedOnAPlate()
        {
            using (var run = AtLevels(11))
            {
                Play(run, 10);
                BowlOmelet bowl = run.Get<BowlOmelet>("BowlOmelet");
                GasKaiDaow pan = run.Get<GasKaiDaow>("PanKai");
                // Pouring the bowl straight after the egg is refused: the bowl is still beating
                // (1) and the pan does not start.
                run.Do("drag PanelEgg BowlOmelet", "drag BowlOmelet PanKai");
                Assert.Equal(1, bowl.stageCooking);
                Assert.False(pan.cooking);
                run.Do("wait 10");
                Assert.Equal(2, bowl.stageCooking);
                // Once beaten (2) after 10 s, the pour empties the bowl (0), and 7.1 s later the
                // pan holds a cooked omelet, style 2 at stage 2, which a plate takes as kai 2.
                run.Do("drag BowlOmelet PanKai", "wait 7.1");
                Assert.Equal(0, bowl.stageCooking);
                Assert.Equal(new[] { 2, 2 }, new[] { pan.typeStyle, pan.stageCook });
                DishRice dish = Plate(run, 1);
                run.Do("drag PanKai DishRice(Clone)");
                Assert.Equal(2, dish.kai);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AFriedFishGoesToACustomerWhoOrderedItTheFishTrayOrTheBinAndAnEmptyPanRefillsFor50()
        {
            using (var run = Returning(23))
            {
                PlayerPrefs.SetInt("FirstTimeGasFish", 1);
                PlayerPrefs.SetInt("timeToCookFish", 2);
                // Level 22 opens PanelRefillGas first; No starts the stage with the trays as they
                // are.
                ToLevels(run).Do("press Level22", "press PanelRefillGas/No", "wait 1");
                GasFish pan = run.Get<GasFish>("PanFish");
                TrayFish tray = run.Get<TrayFish>("TrayFishDishOk");
                // The pan starts with 2 fish; the first goes in after 7 s and is cooked 7.1 s
                // later, leaving 1.
                run.Do("wait 7", "drag FishDishFresh PanFish", "wait 7.1");
                Assert.Equal(2, pan.stageCook);
                Assert.Equal(1, GameRun.Pref("timeToCookFish"));
                // Handed to the first customer, who ordered fish at this level, the fish pays 15
                // and the customer leaves (3).
                run.Do("drag PanFish Customer0");
                Assert.Equal(3, Customer(run, 0).stageBuyer);
                Assert.Equal(15, Customer(run, 0).moneyObj.moneyInt);

                run.Do("drag FishDishFresh PanFish", "wait 7.1", "drag PanFish TrayFishDishOk");
                Assert.Equal(1, tray.stageFish[0]);
                Assert.Equal(0, pan.stageCook);
                Assert.DoesNotContain(3, Customer(run, 1).foodSort);
                // The second fish waits in slot 0 of the tray; the second customer did not order
                // fish, so dragging it there leaves it on the tray.
                run.Do("drag FishFried(Clone) Customer1");
                Assert.Equal(1, tray.stageFish[0]);
                run.Do("drag FishFried(Clone) Bin", "wait 0.3");
                Assert.Equal(0, tray.stageFish[0]);
                // Binning the fish costs 5, and the two taps on the empty pan pay its 50 refill
                // only once, -55 in all; 7.1 s later the pan holds 10 fish.
                Assert.Equal(-5, StageMoney);
                run.Do("tap PanFish", "tap PanFish");
                Assert.Equal(-55, StageMoney);
                run.Do("wait 7.1");
                Assert.Equal(10, GameRun.Pref("timeToCookFish"));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void ChiliSauceGoesToACustomerWhoOrderedIt()
        {
            using (var run = AtLevels(14))
            {
                Play(run, 13);
                run.Do("wait 14");
                // At level 13 the first customer orders only chili sauce (code 2), and the sauce
                // alone pays 10.
                Assert.Equal(new[] { 2 }, Customer(run, 0).foodSort);
                run.Do("drag LogicChiliSauce Customer0");
                Assert.Equal(3, Customer(run, 0).stageBuyer);
                Assert.Equal(10, Customer(run, 0).moneyObj.moneyInt);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AGlassOfWaterAddsPatienceAndTheFlaskThenCoolsDown()
        {
            using (var run = AtLevels(8, "LevelWaterCurryRice", "2"))
            {
                Play(run, 7);
                run.Do("wait 24");
                BuyerCurryRice first = Customer(run, 0);
                FlaskWaterCurryRice flask = run.Get<FlaskWaterCurryRice>("FlaskWater");
                float before = first.delayTimeWait;
                // Held in hand, the glass is of the curry stall's own water level.
                run.Do("call FlaskWater FlaskWaterCurryRice.OnMouseDown", "wait 0.05");
                Assert.Equal("glassSp_2", run.Get<SpriteRenderer>("GlassWater(Clone)").sprite.name);
                run.Do("drag FlaskWater Customer0");
                // The glass adds between 4.4 and 5 s of patience and leaves the hand, and the
                // flask is then empty (0).
                Assert.InRange(first.delayTimeWait - before, 4.4f, 5f);
                Assert.Null(run.Find("GlassWater(Clone)"));
                Assert.Equal(0, flask.noGlassWater);
                // Tapping an empty flask gives no glass; 5.1 s later it holds one again.
                run.Do("tap FlaskWater");
                Assert.Null(run.Find("GlassWater(Clone)"));
                run.Do("wait 5.1");
                Assert.Equal(1, flask.noGlassWater);
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
