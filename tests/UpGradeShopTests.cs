using System;
using System.Collections.Generic;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;

namespace Tests
{
    public class UpGradeShopTests
    {
        /// <summary>
        /// A returning player with money on the device and this record on the server, started up
        /// and taken to an upgrade scene, as the stall's level select opens it.
        /// </summary>
        internal static GameRun Open(string scene, int money, int gold, params string[] record)
        {
            var run = new GameRun();
            var fields = new Dictionary<string, string> { ["Level"] = "3", ["Cash"] = money.ToString(), ["Gold"] = gold.ToString() };
            for (int i = 0; i < record.Length; i += 2) fields[record[i]] = record[i + 1];
            run.Player(fields);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Gold", gold);
            run.StartToMain();
            SceneManager.LoadScene(scene);
            run.Do("wait 0.5");
            Assert.Equal(scene, Runtime.ActiveScene);
            return run;
        }

        [Fact]
        public void SomtumShopUpgradeTakesMoneyAndGoldAndFinishesWithTheServerTime()
        {
            using (GameRun run = Open("UpGradeSomtumShop", 5000, 20, "UnlockSomtum", "5"))
            {
                run.Do("press Umbella/BoardLevel", "wait 0.1", "press buttonUpgrade", "wait 0.1");
                Assert.Equal(4500, GameRun.Pref("Money"));
                Assert.Equal(19, GameRun.Pref("Gold"));
                Assert.Equal(1, GameRun.Pref("UmbellaSomtumUpGrading"));
                Assert.Equal(TimeSpan.FromMinutes(3), Assert.Single(NotificationManager.Scheduled).Delay);

                run.Do("wait 170");
                Assert.Equal(0, GameRun.Pref("UmbellaLevelSomtum"));
                run.Do("wait 15");
                Assert.Equal(0, GameRun.Pref("UmbellaSomtumUpGrading"));
                Assert.Equal(1, GameRun.Pref("UmbellaLevelSomtum"));
                Assert.Equal(3, GameRun.Pref("ExtraClientSomtum"));
                Assert.Equal(2, GameRun.Pref("CustomerWaittimesSomtum"));
                Dictionary<string, string> record = run.Server.Player(GameRun.Device);
                Assert.Equal("1", record["UmbellaLevelSomtum"]);
                Assert.Equal("3", record["ExtraClientSomtum"]);
                Assert.Equal("19", record["Gold"]);
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
