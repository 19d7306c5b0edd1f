using System.Collections.Generic;
using UnityEngine;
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
                Assert.Contains("StartDay", run.Output);
                Dictionary<string, string> record = run.Server.Player(GameRun.Device);
                Assert.Equal("1", record["Level"]);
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
    }
}
