/*
 * Tests the three stalls' upgrade shops by starting a returning player, walking from the main menu
 * to a shop scene, and pressing through its info panel and buttons. Returning seeds both the
 * server record and the device's PlayerPrefs, and Go and ToLevels route the player to the scene.
 * Stalls maps each stall to the strings that the tests splice into keys such as item + "Level" +
 * suffix. The checks cover money and gold taken, upgrading flags, scheduled notifications,
 * on-screen timers and the server record after an upgrade finishes, and the waits advance the game
 * clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every test opens its own run inside using, so no PlayerPrefs, server or notification state
    /// is meant to carry between tests.
    /// </summary>
    public class UpGradeShopTests
    {
        /// <summary>A returning player with money on the device and this record on the server, started up.</summary>
        internal static GameRun Returning(int money, int gold, params string[] record)
        {
            var run = new GameRun();
            // By default the player is level 3 with each stall unlock column at 1. The caller's
            // record pairs override these columns or add new ones.
            var fields = new Dictionary<string, string>
            {
                ["Level"] = "3", ["Cash"] = money.ToString(), ["Gold"] = gold.ToString(),
                ["UnlockSomtum"] = "1", ["UnlockRadKhao"] = "1", ["UnlockKanom"] = "1",
            };
            // record is read as key, value pairs, so it needs an even length: an odd count would
            // index one past the end.
            for (int i = 0; i < record.Length; i += 2) fields[record[i]] = record[i + 1];
            // StartToMain comes last, so start-up sees both the server record and the device
            // prefs.
            run.Player(fields);
            // Money and gold go into PlayerPrefs as well as into the record, because the tests
            // read the spent amounts from these prefs.
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Gold", gold);
            return run.StartToMain();
        }

        /// <summary>Takes the player from the main menu to an upgrade scene, through the stall's level select.</summary>
        internal static GameRun Go(GameRun run, string scene)
        {
            ToLevels(run, scene);
            // From the level select, a scene name ending in Shop is opened with the Shop button
            // and any other name with Kitchen.
            run.Do(scene.EndsWith("Shop") ? "press Shop" : "press Kitchen", "wait 1");
            Assert.Equal(scene, Runtime.ActiveScene);
            return run;
        }

        /// <summary>Takes the player from the main menu to the level select of an upgrade scene's stall.</summary>
        static void ToLevels(GameRun run, string scene)
        {
            // Somtum needs an extra Next press after its stall button. A scene name containing
            // CurryOnRice goes through RadKhao, and every other name through Kanom.
            if (scene.Contains("Somtum")) run.Do("press Somtum", "wait 0.2", "press Next", "wait 1");
            else run.Do(scene.Contains("CurryOnRice") ? "press RadKhao" : "press Kanom", "wait 1");
        }

        internal static GameRun Open(string scene, int money, int gold, params string[] record)
        {
            return Go(Returning(money, gold, record), scene);
        }

        /// <summary>Per stall: its shop scene, key suffix, season item, unlock column, level key and stage.</summary>
        static readonly Dictionary<string, string[]> Stalls = new Dictionary<string, string[]>
        {
            ["Somtum"] = new[] { "UpGradeSomtumShop", "Somtum", "Umbella", "UnlockSomtum", "Level_Somtum", "SomtumStage" },
            ["CurryRice"] = new[] { "UpGradeCurryOnRiceShop", "CurryRice", "AirCon", "UnlockRadKhao", "Level_CurryRice", "CurryOnRiceStage" },
            ["IcePop"] = new[] { "UpGradeIcePopShop", "IcePop", "Icebox", "UnlockKanom", "Level_IcePop", "IcePopStage" },
        };

        /// <summary>
        /// The type is fully qualified because inside this class the bare name Text refers to this
        /// method.
        /// </summary>
        internal static string Text(GameRun run, string path) { return run.Get<UnityEngine.UI.Text>(path).text; }

        /// <summary>
        /// Upgrade bars are read as Image.fillAmount, a fraction from 0 to 1.
        /// </summary>
        static float Fill(GameRun run, string path) { return run.Get<UnityEngine.UI.Image>(path).fillAmount; }

        [Fact]
        public void SomtumShopUpgradeTakesMoneyAndGoldAndFinishesWithTheServerTime()
        {
            using (GameRun run = Open("UpGradeSomtumShop", 5000, 20, "UnlockSomtum", "5"))
            {
                // The umbrella starts at level 0 here, since no record column sets it.
                run.Do("press Umbella/BoardLevel", "wait 0.1", "press buttonUpgrade", "wait 0.1");
                // Level 0 to 1 runs three minutes, and the timer shows it as h:m:s without
                // padding.
                Assert.Equal("0:3:0", Text(run, "Umbella/BoardTime/TimeText"));
                // 5000 down to 4500 and 20 down to 19 show a price of 500 cash and 1 gold.
                Assert.Equal(4500, GameRun.Pref("Money"));
                Assert.Equal(19, GameRun.Pref("Gold"));
                Assert.Equal(1, GameRun.Pref("UmbellaSomtumUpGrading"));
                Assert.Equal(TimeSpan.FromMinutes(3), Assert.Single(NotificationManager.Scheduled).Delay);

                // 60 s in, the timer reads 0:2:x. At 170 s the level is still 0, and by 185 s,
                // past the 180 s mark, the upgrade has finished.
                run.Do("wait 60");
                Assert.StartsWith("0:2:", Text(run, "Umbella/BoardTime/TimeText"));
                run.Do("wait 110");
                Assert.Equal(0, GameRun.Pref("UmbellaLevelSomtum"));
                run.Do("wait 15");
                Assert.Equal(0, GameRun.Pref("UmbellaSomtumUpGrading"));
                Assert.Equal(1, GameRun.Pref("UmbellaLevelSomtum"));
                // These are the gains once the umbrella reaches level 1.
                Assert.Equal(3, GameRun.Pref("ExtraClientSomtum"));
                Assert.Equal(2, GameRun.Pref("CustomerWaittimesSomtum"));
                // The server record carries the new level, the gain and the gold left after
                // spending.
                Dictionary<string, string> record = run.Server.Player(GameRun.Device);
                Assert.Equal("1", record["UmbellaLevelSomtum"]);
                Assert.Equal("3", record["ExtraClientSomtum"]);
                Assert.Equal("19", record["Gold"]);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Theory]
        [InlineData("Somtum", "Fan", "2000", "5", "8 Minute", 6, 4)]
        [InlineData("CurryRice", "Table", "1500", "2", "10 Minute", 5, 4)]
        [InlineData("IcePop", "Cashier", "5000", "6", "15 Minute", 4, 4)]
        public void ChoosingAnItemShowsItsPricesTimeAndGains(string stall, string maxed, string cash, string gold, string time, int extra, int wait)
        {
            // s[0] is the shop scene, s[1] the key suffix and s[2] the season item.
            string[] s = Stalls[stall];
            // The season item is at level 1 and the maxed item at 3, which the second half shows
            // to be full, with ExtraClient at 3.
            using (GameRun run = Open(s[0], 9000, 20, s[2] + "Level" + s[1], "1", maxed + "Level" + s[1], "3", "ExtraClient" + s[1], "3"))
            {
                run.Do("press " + s[2] + "/BoardLevel", "wait 0.1");
                Assert.Equal(cash, Text(run, "cashShow"));
                Assert.Equal(gold, Text(run, "goldShow"));
                Assert.Equal(time, Text(run, "timer"));
                // Bars show hundredths: the current ExtraClient of 3 fills 0.03, and the
                // next-level bar adds the gain to it, e.g. Somtum (3 + 6) / 100 = 0.09. The values
                // are compared to three decimals.
                Assert.Equal(0.03f, Fill(run, "extraClientBar_1"), 3);
                Assert.Equal((3 + extra) / 100f, Fill(run, "extraClientBar_0"), 3);
                Assert.Equal(wait / 100f, Fill(run, "customerWaittimesBar_0"), 3);
                Assert.Equal(0.03f, Fill(run, "extraClientBarShow"), 3);

                // A fully upgraded item opens nothing.
                run.Do("press CloseInfo", "press " + maxed + "/BoardLevel", "wait 0.1");
                // Pressing a full item's board leaves the info panel closed.
                Assert.False(run.Find("panelInfo").activeSelf);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Theory]
        [InlineData("Somtum", "Umbella", 4000, 7, 7, 5, 0)]
        [InlineData("CurryRice", "Decoration", 3500, 4, 5, 0, 7)]
        [InlineData("IcePop", "Icebox", 8000, 10, 5, 5, 0)]
        public void AnHourLongUpgradeFinishesWhenTheServerClockHasPassedIt(string stall, string item, int cash, int gold, int extra, int wait, int bonus)
        {
            string[] s = Stalls[stall];
            // The item starts at level 2, so this upgrade takes it to 3.
            using (GameRun run = Open(s[0], 9000, 20, item + "Level" + s[1], "2"))
            {
                run.Do("press " + item + "/BoardLevel", "wait 0.1", "press buttonUpgrade", "wait 0.1");
                Assert.Equal(9000 - cash, GameRun.Pref("Money"));
                Assert.Equal(20 - gold, GameRun.Pref("Gold"));
                Assert.Equal(1, GameRun.Pref(item + s[1] + "UpGrading"));
                // One notification is scheduled, and its delay matches the one-hour upgrade.
                Assert.Equal(TimeSpan.FromHours(1), Assert.Single(NotificationManager.Scheduled).Delay);
                run.Do("wait 30");
                // After 30 s of the hour, the timer reads 0:59:x.
                Assert.StartsWith("0:59:", Text(run, item + "/BoardTime/TimeText"));

                // An hour later the phone wakes the game, which asks the server's time again.
                run.Server.ClockOffset = TimeSpan.FromMinutes(61);
                Runtime.ApplicationPause(true);
                Runtime.ApplicationPause(false);
                // Three seconds give the resume time to fetch the server's clock and complete the
                // upgrade.
                run.Do("wait 3");
                Assert.Equal(3, GameRun.Pref(item + "Level" + s[1]));
                Assert.Equal(0, GameRun.Pref(item + s[1] + "UpGrading"));
                Dictionary<string, string> record = run.Server.Player(GameRun.Device);
                // The server record holds the new level and the stall's totals for clients, wait
                // time and money bonus.
                Assert.Equal("3", record[item + "Level" + s[1]]);
                Assert.Equal(extra.ToString(), record["ExtraClient" + s[1]]);
                Assert.Equal(wait.ToString(), record["CustomerWaittimes" + s[1]]);
                Assert.Equal(bonus.ToString(), record["MoneyBonus" + s[1]]);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Theory]
        [InlineData(5000, 1)]
        [InlineData(700, 20)]
        public void ShortOfMoneyOrGoldTheUpgradeIsRefused(int money, int gold)
        {
            using (GameRun run = Open("UpGradeSomtumShop", money, gold, "UnlockSomtum", "5"))
            {
                // The radio costs 750 and 2 gold.
                run.Do("press Radio/BoardLevel", "wait 0.1", "press buttonUpgrade", "wait 0.1");
                // Either shortfall alone refuses: 5000 money with 1 gold, or 700 money with 20
                // gold. Nothing is spent, no upgrading flag is set and no notification is
                // scheduled.
                Assert.True(run.Find("panelNotEnoughMoney").activeSelf);
                Assert.Equal(money, GameRun.Pref("Money"));
                Assert.Equal(gold, GameRun.Pref("Gold"));
                Assert.Equal(0, GameRun.Pref("RadioSomtumUpGrading"));
                Assert.Empty(NotificationManager.Scheduled);
                // The panel's Close button hides it again.
                run.Do("press panelNotEnoughMoney/Close", "wait 0.3");
                Assert.False(run.Find("panelNotEnoughMoney").activeSelf);
            }
        }

        [Theory]
        [InlineData("Somtum", 0, 1, 2, "Fan", 500, 1)]
        [InlineData("CurryRice", 2, 4, 5, "Decoration", 1000, 5)]
        [InlineData("IcePop", 0, 2, 5, "Statue", 1000, 5)]
        public void FinishingNowWithGoldCompletesItAndContinuePlaysTheNextLevel(string stall, int from, int gold, int finish, string first, int firstCash, int minutes)
        {
            string[] s = Stalls[stall];
            // s[3] is the stall's unlock column, set to 12, and the season item starts at the
            // level given by from.
            using (GameRun run = Open(s[0], 5000, 20, s[3], "12", s[2] + "Level" + s[1], from.ToString()))
            {
                // A first item left to finish on the clock leaves the button wired once.
                run.Do("press " + first + "/BoardLevel", "wait 0.1", "press buttonUpgrade", "wait " + (minutes * 60 + 5), "press CloseInfo");
                Assert.Equal(1, GameRun.Pref(first + "Level" + s[1]));
                // Resets the notification fakes before the season item's upgrade starts.
                NotificationManager.Scheduled.Clear();
                NotificationManager.Cancelled = 0;
                // The bonus is read after the first item has finished, so it already includes that
                // item's gain.
                int bonus = GameRun.Pref("MoneyBonus" + s[1]);

                run.Do("press " + s[2] + "/BoardLevel", "wait 0.1");
                // The season item's cash price is read from the panel before it is spent.
                int cash = int.Parse(Text(run, "cashShow"));
                // After the first press starts the upgrade, the same button shows the finish-now
                // gold price, and a second press pays it.
                run.Do("press buttonUpgrade", "wait 0.1");
                Assert.Equal(finish.ToString(), Text(run, "finishnowShow"));
                run.Do("press buttonUpgrade", "wait 0.1");
                // Money falls by the first item's price plus the season item's price shown on the
                // panel.
                Assert.Equal(5000 - firstCash - cash, GameRun.Pref("Money"));
                Assert.Equal(20 - gold - finish, GameRun.Pref("Gold"));
                // The season item adds no money bonus, at any level.
                Assert.Equal(from + 1, GameRun.Pref(s[2] + "Level" + s[1]));
                Assert.Equal(bonus, GameRun.Pref("MoneyBonus" + s[1]));

                // Continue leads to the stall's stage, and the static level field there equals the
                // 12 put in the unlock column.
                run.Do("wait 2", "press Continue", "wait 0.3");
                Assert.Equal(s[5], Runtime.ActiveScene);
                Assert.Equal(12, stall == "Somtum" ? LogicSelectLevelSomTum.somtumLevel : stall == "CurryRice" ? LogicSelectLevelCurryRice.curryRiceLevel : LogicSelectLevelIcePop.IcePopLevel);
            }
        }

        [Theory]
        [InlineData("Somtum")]
        [InlineData("CurryRice")]
        [InlineData("IcePop")]
        public void AnAdTakesFiveMinutesOffOrFinishesTheLastFive(string stall)
        {
            string[] s = Stalls[stall];
            // With no record columns, every item starts at level 0.
            using (GameRun run = Open(s[0], 9000, 20))
            {
                // Level 0 to 1 takes five minutes or less: the ad finishes it.
                run.Do("press " + s[2] + "/BoardLevel", "wait 0.1", "press buttonUpgrade", "wait 0.1", "press ReduceTimerButton", "wait 0.1");
                Assert.Equal(1, GameRun.Pref(s[2] + "Level" + s[1]));

                // Level 1 to 2 takes longer: the ad takes five minutes off.
                run.Do("wait 2", "press " + s[2] + "/BoardLevel", "wait 0.1", "press buttonUpgrade", "wait 0.1");
                // The finish time is stored as a string in PlayerPrefs and parsed back with
                // Convert.ToDateTime.
                DateTime end = Convert.ToDateTime(PlayerPrefs.GetString(s[2] + s[1] + "UpFinishedTime"));
                run.Do("press ReduceTimerButton", "wait 0.1");
                // After the ad, the stored finish time is exactly five minutes earlier and the
                // upgrade is still running.
                Assert.Equal(end.AddMinutes(-5), Convert.ToDateTime(PlayerPrefs.GetString(s[2] + s[1] + "UpFinishedTime")));
                Assert.Equal(1, GameRun.Pref(s[2] + s[1] + "UpGrading"));
                // Two ads have been shown, one for each ReduceTimerButton press.
                Assert.Equal(2, UnityEngine.Advertisements.Advertisement.Shown);

                // A skipped ad changes nothing.
                UnityEngine.Advertisements.Advertisement.NextResult = UnityEngine.Advertisements.ShowResult.Skipped;
                run.Do("press ReduceTimeButtonObj", "wait 0.1");
                // After a skipped ad, the finish time is unchanged from the earlier five-minute
                // cut.
                Assert.Equal(end.AddMinutes(-5), Convert.ToDateTime(PlayerPrefs.GetString(s[2] + s[1] + "UpFinishedTime")));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Theory]
        [InlineData("Somtum", "500", "Level_11", "SelectSomtumLevel")]
        [InlineData("CurryRice", "700", "Level11", "SelectCurryOnRiceLevel")]
        [InlineData("IcePop", "1800", "\"Level 11\"", "SelectIcePopLevel")]
        public void TheLevelSelectsSeasonUpgradeOpensTheSeasonItemAndTheShopsBackReturns(string stall, string cash, string level, string select)
        {
            string[] s = Stalls[stall];
            using (GameRun run = Returning(5000, 20, s[3], "12"))
            {
                ToLevels(run, s[0]);
                run.Do("press " + level, "wait 0.1", "press PanelSeason/Upgrade", "wait 1");
                // The season upgrade opens the shop scene with the season item's info panel
                // already showing its price.
                Assert.Equal(s[0], Runtime.ActiveScene);
                Assert.True(run.Find("panelInfo").activeSelf);
                Assert.Equal(cash, Text(run, "cashShow"));
                // Opening the season item this way leaves OpenSeasonWarning at 0.
                Assert.Equal(0, GameRun.Pref("OpenSeasonWarning"));

                // Back leads to the stall's own level select rather than the main menu.
                run.Do("press CloseInfo", "press Back", "wait 1");
                Assert.Equal(select, Runtime.ActiveScene);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AnOwedFreeUpgradeCompletesTheSelectedItemOnce()
        {
            using (GameRun run = Returning(5000, 20))
            {
                // As the somtum stage leaves it, for the player's first stars.
                PlayerPrefs.SetInt("Get1stFreeUpgrade", 1);
                Go(run, "UpGradeSomtumShop");
                run.Do("press Fan/BoardLevel", "wait 0.1");
                Assert.True(run.Find("UseFreeUpgradeButton").activeSelf);
                run.Do("press UseFreeUpgradeButton", "wait 0.1");
                Assert.Equal(1, GameRun.Pref("FanLevelSomtum"));
                Assert.Equal(5000, GameRun.Pref("Money"));
                // 99 marks the free upgrade as used, and the money stays at 5000.
                Assert.Equal(99, GameRun.Pref("Get1stFreeUpgrade"));
                // The server sees the Fan's money bonus of 2 straight away.
                Assert.Equal("2", run.Server.Player(GameRun.Device)["MoneyBonusSomtum"]);

                // Once: the next item at level 0 is not offered it.
                run.Do("wait 2", "press Table/BoardLevel", "wait 0.1");
                Assert.False(run.Find("UseFreeUpgradeButton").activeSelf);
                // The click handler is called directly, past the hidden button, to show that the
                // handler itself grants no second free upgrade.
                run.Do("call CoreUpGradeShop CoreUpGradeShopSomtum.ClickUseFreeUpgrade");
                Assert.Equal(0, GameRun.Pref("TableLevelSomtum"));
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
