/*
 * Tests of start-up against GameRun's fake server. They check that a new device gets a fresh
 * record, that a stored record is copied into PlayerPrefs, and how the saved PlayDate and the
 * server clock turn the reward day. They also check what the loading screen shows when no server
 * answers, and how background saves recover when the server drops and comes back.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    public class StartUpTests
    {
        [Fact]
        public void FirstStartMakesANewRecordAndOpensTheMainMenu()
        {
            using (var run = new GameRun())
            {
                run.StartToMain();
                // The game must print "StartDay" while starting.
                Assert.Contains("StartDay", run.Output);
                Dictionary<string, string> record = run.Server.Player(GameRun.Device);
                Assert.Equal("1", record["Level"]);
                Assert.Equal("0", record["CleanerLevelCurryRice"]);
                Assert.Equal(GameRun.Device, PlayerPrefs.GetString("IdUser"));
                Assert.Equal(1, GameRun.Pref("LevelPlayer"));
                Assert.Equal(1, GameRun.Pref("Level_Somtum"));
                Assert.Equal(1, GameRun.Pref("LevelNoMortar"));
                Assert.Equal(1, GameRun.Pref("Day"));
                Assert.Equal(0, GameRun.Pref("RewardStage"));
                Assert.NotNull(GameObject.FindWithTag("TimeClock"));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void ReturningPlayerGetsTheStoredProgress()
        {
            using (var run = new GameRun())
            {
                run.Player(new Dictionary<string, string>
                {
                    ["Level"] = "4", ["Xp"] = "320", ["Cash"] = "900", ["Gold"] = "12", ["UnlockSomtum"] = "12",
                    ["UnlockRadKhao"] = "3", ["LevelSomtumFood"] = "2", ["CleanerLevelCurryRice"] = "2",
                    ["SomtumLevel3Star"] = "2", ["KanomLevel1Star"] = "3",
                });
                // Record keys map to other local keys: UnlockSomtum 12 becomes Level_Somtum 12,
                // UnlockRadKhao 3 becomes Level_CurryRice 3, and KanomLevel1Star becomes
                // "IcePopLevel 1Star". Level_IcePop has no record entry and reads 0.
                run.StartToMain();
                Assert.Equal(4, GameRun.Pref("LevelPlayer"));
                Assert.Equal(320, GameRun.Pref("Exp"));
                Assert.Equal(12, GameRun.Pref("Level_Somtum"));
                Assert.Equal(3, GameRun.Pref("Level_CurryRice"));
                Assert.Equal(0, GameRun.Pref("Level_IcePop"));
                Assert.Equal(2, GameRun.Pref("LevelSomtumFood"));
                Assert.Equal(2, GameRun.Pref("CleanerLevelCurryRice"));
                Assert.Equal(2, GameRun.Pref("SomtumLevel 3Star"));
                Assert.Equal(3, GameRun.Pref("IcePopLevel 1Star"));
                // The device's money is what counts: where it differs from the record, it is sent up.
                Assert.Equal("0", run.Server.Player(GameRun.Device)["Cash"]);
                Assert.Equal("0", run.Server.Player(GameRun.Device)["Gold"]);
            }
        }

        [Fact]
        public void ServerTimeTurnsTheDay()
        {
            // The first case sets the server clock offset to noon today minus now: PlayDate is
            // yesterday at 10:00, so day 3 becomes 4 and RewardStage resets to 0. The second case,
            // five days away, starts again at (1, 0); the third, the same moment, keeps (3, 1).
            DateTime now = DateTime.Now;
            // Played yesterday, back today: the next day's reward.
            Assert.Equal((4, 0), DayAfterStart(now.Date.AddDays(-1).AddHours(10), now.Date.AddHours(12) - now));
            // Away for days: the rewards start again from day 1.
            Assert.Equal((1, 0), DayAfterStart(now.Date.AddDays(-5), TimeSpan.Zero));
            // Back on the same day: nothing changes.
            Assert.Equal((3, 1), DayAfterStart(now, TimeSpan.Zero));
        }

        /// <summary>Day and RewardStage after start-up, for a player on day 3 who has taken its reward.</summary>
        static (int, int) DayAfterStart(DateTime playDate, TimeSpan serverClock)
        {
            using (var run = new GameRun())
            {
                PlayerPrefs.SetInt("Day", 3);
                PlayerPrefs.SetInt("RewardStage", 1);
                // The date is stored as the current culture's text form of the DateTime.
                PlayerPrefs.SetString("PlayDate", Convert.ToString(playDate));
                run.Server.ClockOffset = serverClock;
                run.StartToMain();
                return (GameRun.Pref("Day"), GameRun.Pref("RewardStage"));
            }
        }

        [Fact]
        public void WithoutAServerStartUpSaysSoAndKeepsTrying()
        {
            // Port 0 lets the system pick a free port; the listener is then stopped, so nothing
            // listens on it when the run connects.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int closed = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var run = new GameRun("127.0.0.1:" + closed))
            {
                run.Host.Start();
                var seen = new HashSet<string>();
                // 200 polls of 0.1 s each (20 s in all) collect every text the loading label
                // shows, so both messages are caught whichever order they come in.
                for (int i = 0; i < 200; i++)
                {
                    run.Host.Wait(0.1f);
                    seen.Add(run.Get<Text>("Canvas/Text").text);
                }
                Assert.Contains("Error", seen);
                Assert.Contains("Connecting...", seen);
                Assert.Equal("CheckConnectInternet", Runtime.ActiveScene);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void BackgroundSavesReachTheServerAndALostServerOffersRetry()
        {
            using (var run = new GameRun())
            {
                run.StartToMain();
                PlayerPrefs.SetInt("Money", 750);
                PlayerPrefs.SetInt("LevelNoMortar", 3);
                PlayerPrefs.SetInt("FanLevelSomtum", 2);
                // Each save method on the TimeClock object is called directly; one second later,
                // all three values must be in the server record.
                run.Do("call TimeClock(Clone) UpdateDataBase.StartUpdateCashGold",
                    "call TimeClock(Clone) UpdateDataBase.StartUpdateSomtumKitchen",
                    "call TimeClock(Clone) UpdateDataBase.StartUpdateSomtumShop", "wait 1");
                Dictionary<string, string> record = run.Server.Player(GameRun.Device);
                Assert.Equal("750", record["Cash"]);
                Assert.Equal("3", record["LevelNoMortar"]);
                Assert.Equal("2", record["FanLevelSomtum"]);

                // Disposing the server makes the next save fail and bring up the lost-connection
                // panel.
                run.Server.Dispose();
                run.Do("call TimeClock(Clone) UpdateDataBase.StartUpdateCashGold", "wait 1");
                Assert.Equal("Connection lost.\nReconnect...", run.Get<Text>("CanvasLoseConnect(Clone)/PanelLoseConnect/Panel/Lost Connection").text);
                // The server comes back before the retries run out: the save lands and the panel goes.
                using (var back = new GameServer.Server(run.Server.Port))
                {
                    // The returning server starts with an empty record for the device, so a Cash
                    // of 750 can only come from the retried save.
                    back.PutPlayer(GameRun.Device, new Dictionary<string, string>());
                    run.Do("wait 2");
                    Assert.Equal("750", back.Player(GameRun.Device)["Cash"]);
                    Assert.Null(run.Find("CanvasLoseConnect(Clone)"));
                }
                // The replacement server has been disposed by this point, so this save fails
                // again.
                run.Do("call TimeClock(Clone) UpdateDataBase.StartUpdateCashGold", "wait 1");
                Assert.Equal("Connection lost.\nReconnect...", run.Get<Text>("CanvasLoseConnect(Clone)/PanelLoseConnect/Panel/Lost Connection").text);
                // After 5 s more, the text drops its "Reconnect..." line. Retry then goes back to
                // the connection-check scene.
                run.Do("wait 5");
                Assert.Equal("Connection lost.", run.Get<Text>("CanvasLoseConnect(Clone)/PanelLoseConnect/Panel/Lost Connection").text);
                run.Do("press CanvasLoseConnect(Clone)/PanelLoseConnect/Panel/Retry", "wait 1");
                Assert.Equal("CheckConnectInternet", Runtime.ActiveScene);
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
