/*
 * Drives MainScene through the GameRun host. The tests cover stall buttons, unlocking a stall with
 * money and gold, free trials, the daily reward card and the ad-gated free gift. Record builds the
 * server record from alternating pairs, Purse seeds PlayerPrefs money and gold before start-up,
 * and BackToMain reloads MainScene directly instead of going through a stage. Checks compare
 * PlayerPrefs, the active scene, UI text and the fake server's player record.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>MainScene: the stalls, unlocking, free trials, the daily reward and the free gift.</summary>
    public class MainSceneTests
    {
        /// <summary>A returning player's server record, from "Column", "value" pairs.</summary>
        static Dictionary<string, string> Record(params string[] pairs)
        {
            var record = new Dictionary<string, string>();
            // Pairs come as key then value, so the array length must be even; a later key
            // overwrites an earlier one.
            for (int i = 0; i < pairs.Length; i += 2) record[pairs[i]] = pairs[i + 1];
            return record;
        }

        /// <summary>Money and gold on the device, which start-up keeps over the server's (and sends).</summary>
        static void Purse(int money, int gold)
        {
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Gold", gold);
        }

        static string Text(GameRun run, string path) { return run.Get<Text>(path).text; }

        /// <summary>Back in MainScene, as a stage or a level select goes back to it.</summary>
        static void BackToMain(GameRun run)
        {
            SceneManager.LoadScene("MainScene");
            // The wait lets MainScene load and run its start-up logic before the test looks at it.
            run.Do("wait 0.2");
        }

        [Fact]
        public void StallsGoToTheStoryTheLevelSelectOrTheUnlockPanel()
        {
            // Somtum is open to 3, RadKhao to 2 and Kanom not at all, so each stall takes a
            // different route.
            using (var run = new GameRun().Player(Record("UnlockSomtum", "3", "UnlockRadKhao", "2")))
            {
                run.StartToMain().Do("press Kanom", "wait 0.5");
                var panel = run.Get<ControlUnlockStage>("PanelUnlock");
                Assert.True(panel.showing);
                Assert.Equal(ControlUnlockStage.stageEnum.Kanom, panel.stageThis);
                // The Kanom prop shown belongs to the unlock panel.
                Assert.Equal("Canvas/PanelUnlock", Runtime.PathOf(run.Find("PropKanom").transform.parent.gameObject));
                Assert.True(run.Find("PropKanom").activeSelf);
                run.Do("press RadKhao", "wait 0.1");
                Assert.Equal("SelectCurryOnRiceLevel", Runtime.ActiveScene);
                BackToMain(run);
                run.Do("press Somtum", "wait 0.1");
                Assert.Equal("SomtumStory", Runtime.ActiveScene);
                run.Do("press Next", "wait 0.1");
                Assert.Equal("SelectSomtumLevel", Runtime.ActiveScene);

                // The story seen, the Somtum icon stops blinking and the stall skips it.
                BackToMain(run);
                // 30 checks 0.2 s apart cover 6 s with the icon enabled every time, so it no
                // longer blinks.
                for (int i = 0; i < 30; i++) Assert.True(run.Do("wait 0.2").Get<Image>("Somtum").enabled);
                run.Do("press Somtum", "wait 0.1");
                Assert.Equal("SelectSomtumLevel", Runtime.ActiveScene);

                // The main menu's story button shows it again, and its button returns there.
                BackToMain(run);
                run.Do("press StoryButton", "wait 0.3");
                Assert.Equal("SomtumStory", Runtime.ActiveScene);
                run.Do("press Next", "wait 0.1");
                Assert.Equal("MainScene", Runtime.ActiveScene);
                // Returning from a story opened in the main menu clears StoryFromMainScene.
                Assert.Equal(0, GameRun.Pref("StoryFromMainScene"));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void UnlockingRadKhaoTakesThePriceSavesAndOpensItsLevelSelect()
        {
            using (var run = new GameRun().Player(Record("UnlockSomtum", "10")))
            {
                // Going from 6000 money and 7 gold to 1000 and 2 shows the RadKhao unlock costs
                // 5000 money and 5 gold.
                Purse(6000, 7);
                run.StartToMain().Do("press RadKhao", "wait 0.5", "press ButtonUnlock", "wait 0.5");
                Assert.Equal("SelectCurryOnRiceLevel", Runtime.ActiveScene);
                Assert.Equal(1, GameRun.Pref("Level_CurryRice"));
                Assert.Equal(1000, GameRun.Pref("Money"));
                Assert.Equal(2, GameRun.Pref("Gold"));
                Dictionary<string, string> record = run.Server.Player(GameRun.Device);
                Assert.Equal("1", record["UnlockRadKhao"]);
                Assert.Equal("1000", record["Cash"]);
                Assert.Equal("2", record["Gold"]);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Theory]
        [InlineData("10", 4999, true)]
        [InlineData("9", 9000, false)]
        public void AnUnlockShortOfMoneyOpensThePurchasePanelAndBelowSomtumLevel10NothingHappens(string somtum, int money, bool shortOfMoney)
        {
            using (var run = new GameRun().Player(Record("UnlockSomtum", somtum)))
            {
                Purse(money, 9);
                run.StartToMain().Do("press Kanom", "wait 0.5", "press ButtonUnlock", "wait 0.5");
                Assert.Equal("MainScene", Runtime.ActiveScene);
                Assert.Equal(0, GameRun.Pref("Level_IcePop"));
                Assert.Equal(money, GameRun.Pref("Money"));
                // 4999 money with Somtum at 10 is too little and spawns the IAP-tagged purchase
                // panel; Somtum at 9 refuses even with 9000. In both cases the money is untouched.
                Assert.Equal(shortOfMoney, GameObject.FindWithTag("IAP") != null);
                // Short of money the panel closes (its stage cleared); refused, it stays open.
                Assert.Equal(shortOfMoney ? ControlUnlockStage.stageEnum.Null : ControlUnlockStage.stageEnum.Kanom, run.Get<ControlUnlockStage>("PanelUnlock").stageThis);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AFreeTrialOpensTheStallAndAfterLevel5TheUnlockPanelOpensByItself()
        {
            using (var run = new GameRun().Player(Record("UnlockSomtum", "5")))
            {
                // What the Somtum stage writes after its level 5 reward.
                PlayerPrefs.SetInt("GetFreeStateRadkhao", 1);
                run.StartToMain();
                // Only the stall whose trial state is set shows its free ticket.
                Assert.True(run.Find("RadKhao/FreeTicket").activeSelf);
                Assert.False(run.Find("Kanom/FreeTicket").activeSelf);
                run.Do("press RadKhao", "wait 0.5");
                Assert.True(run.Find("FreeTrialRadKhao").activeSelf);
                run.Do("press FreeTrialRadKhao", "wait 0.1");
                Assert.Equal("SelectCurryOnRiceLevel", Runtime.ActiveScene);
                // What the RadKhao stage writes at the end of level 5 of the trial.
                PlayerPrefs.SetInt("Level_CurryRice", 5);
                PlayerPrefs.SetInt("GetFreeStateRadkhao", 2);
                BackToMain(run);
                var panel = run.Get<ControlUnlockStage>("PanelUnlock");
                Assert.True(panel.showing);
                Assert.Equal(ControlUnlockStage.stageEnum.RadKhao, panel.stageThis);
                Assert.Equal("5000", Text(run, "PanelUnlock/PriceCash"));
                // On return after the trial's level 5, MainScene opens the RadKhao unlock panel by
                // itself at 5000 cash and moves the trial state from 2 to 3.
                Assert.Equal(3, GameRun.Pref("GetFreeStateRadkhao"));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void TheDailyRewardPaysTheDaysCardOnce()
        {
            using (var run = new GameRun())
            {
                PlayerPrefs.SetInt("Day", 3);
                PlayerPrefs.SetInt("RewardStage", 0);
                // A play date of today in the invariant culture, with reward stage 0, makes day
                // 3's card show on start-up.
                PlayerPrefs.SetString("PlayDate", DateTime.Now.ToString(CultureInfo.InvariantCulture));
                run.StartToMain().Do("wait 0.1");
                Assert.Null(run.Find("DailyCoin(Clone)"));
                Assert.Equal("Day : 3", Text(run, "DailyGold(Clone)/Day"));
                // Day 3's card is a gold card paying 1, so no coin card is created.
                Assert.Equal("1", Text(run, "DailyGold(Clone)/Gold"));
                run.Do("press DailyGold(Clone)/Collect", "wait 0.5");
                Assert.Null(run.Find("DailyGold(Clone)"));
                Assert.Equal(1, GameRun.Pref("Gold"));
                Assert.Equal(1, GameRun.Pref("RewardStage"));
                Assert.Equal("1", run.Server.Player(GameRun.Device)["Gold"]);
                BackToMain(run);
                // Once collected, reloading MainScene creates no card under DailyReward.
                Assert.Equal(0, run.Find("DailyReward").transform.childCount);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void TheFreeGiftNeedsAFinishedAdThenOpensAndCollects()
        {
            using (var run = new GameRun())
            {
                run.StartToMain().Do("press OpenButton", "wait 0.1");
                // After one press the button reads Open.
                Assert.Equal("Open", Text(run, "OpenButton/Text"));
                run.Do("press OpenButton", "wait 0.8");
                // The first gift is always 1 gold.
                Assert.Equal("+ 1", Text(run, "FreeGift/Reward"));
                // A third press collects the gold and sends it to the server.
                run.Do("wait 0.5", "press OpenButton", "wait 1");
                Assert.Equal(1, GameRun.Pref("Gold"));
                Assert.Equal("1", run.Server.Player(GameRun.Device)["Gold"]);
                // A skipped or failed ad leaves the button asking for a video.
                foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
                {
                    Advertisement.NextResult = result;
                    run.Do("press OpenButton", "wait 0.1");
                    Assert.Equal("Watch Video", Text(run, "OpenButton/Text"));
                }
                // The second (500 coins) is rolled and left: the X button credits it, once.
                Advertisement.NextResult = ShowResult.Finished;
                // The gift rolled after a finished ad is 500 money. Pressing X twice credits it
                // once, leaving the gold at 1.
                run.Do("press OpenButton", "wait 0.1", "press OpenButton", "wait 0.5", "press XButton", "wait 0.5", "press XButton", "wait 0.5");
                Assert.Equal(500, GameRun.Pref("Money"));
                Assert.Equal(1, GameRun.Pref("Gold"));
                Assert.Equal("500", run.Server.Player(GameRun.Device)["Cash"]);
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
