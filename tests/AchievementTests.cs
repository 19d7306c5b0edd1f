/*
 * Checks MainScene's achievement panel against counters that the stages save. Player seeds a
 * level-10 record and six PlayerPrefs counters, then starts the game to MainScene. The tests then
 * press buttons and read the tiles' texts, bar fills and sprites, the saved money, gold and claim
 * flags, and the server's player record. The first test walks the four tabs and closes the panel;
 * the second claims tiles and checks that each one pays at most once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>MainScene's achievements panel: its tabs, the tiles' progress and claiming.</summary>
    public class AchievementTests
    {
        static string Text(GameRun run, string path) { return run.Get<Text>(path).text; }

        /// <summary>A player at level 10 with counters the stages wrote; the laab sales reached 100.</summary>
        static GameRun Player()
        {
            // The counters are written before StartToMain, so they are in place when MainScene
            // starts.
            var run = new GameRun().Player(new Dictionary<string, string> { { "Level", "10" }, { "UnlockSomtum", "3" } });
            PlayerPrefs.SetInt("noServePoliceman", 120);
            PlayerPrefs.SetInt("noSaleLaab", 100);
            PlayerPrefs.SetInt("noUsePapaya", 4);
            PlayerPrefs.SetInt("noTreeStarRain", 2);
            PlayerPrefs.SetInt("noCookEggs", 75);
            PlayerPrefs.SetInt("noSellKanom", 30);
            return run.StartToMain();
        }

        [Fact]
        public void ThePanelOpensOnTheTabWithARewardAndEachTileShowsItsProgress()
        {
            using (var run = Player())
            {
                Animator shine = run.Get<Animator>("AchivmentsButton");
                // Animator state 1 is the shine of a waiting reward; it drops to 0 once every
                // reached tile is claimed.
                Assert.Equal(1, shine.GetInteger("State"));
                run.Do("press AchivmentsButton", "wait 1");
                // General can pay too (level 10), and General wins.
                Assert.True(run.Find("GeneralAchivments").activeSelf);
                Assert.False(run.Find("SomtumAchivments").activeSelf);
                Assert.Equal("120/250", Text(run, "servePoliceman/Progress"));
                Assert.Equal("0/1", Text(run, "open2Resturant/Progress"));
                Assert.Equal("Serve 250 policemen", Text(run, "servePoliceman/Description"));
                run.Do("press SomtumTab", "wait 0.1");
                Assert.False(run.Find("GeneralAchivments").activeSelf);
                Assert.Equal(new Vector2(420f, 210f), run.Get<RectTransform>("SomtumTab").sizeDelta);
                Assert.Equal("4/10", Text(run, "usePapaya/Progress"));
                // 4 of 10 papayas gives a bar of 0.4, compared to three decimals.
                Assert.Equal(0.4f, run.Get<Image>("usePapaya/Bar").fillAmount, 3);
                Assert.Equal("2/3", Text(run, "treeStarRainy/Progress"));
                Assert.Equal("Sell 100 laab", Text(run, "saleLaab/Description"));
                // The laab tile, at 100 of 100, shows the _1 sprite and has its collect button
                // enabled.
                Assert.Equal("UiAchivment_1", run.Get<Image>("saleLaab").sprite.name);
                Assert.True(run.Get<Image>("saleLaab/CollectButton").enabled);
                run.Do("press RadkhaoTab", "wait 0.1");
                Assert.Equal("75/150", Text(run, "cookEggs/Progress"));
                Assert.Equal("Cook 150 eggs", Text(run, "cookEggs/Description"));
                run.Do("press KanomTab", "wait 0.1");
                Assert.True(run.Find("KanomAchivments").activeSelf);
                Assert.Equal("30/300", Text(run, "sellKanom/Progress"));
                run.Do("press CloseAchivments", "wait 1");
                // Closing moves the panel up, above 1000 on y.
                Assert.True(run.Find("PanelAchivments").transform.localPosition.y > 1000f);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AReachedAchievementPaysOnceAndAnUnreachedOneNothing()
        {
            using (var run = Player())
            {
                run.Do("press AchivmentsButton", "wait 1", "press Tile_level10", "wait 0.5");
                // Claiming the laab tile adds 2000 money and 4 gold on top of what the level-10
                // tile paid, and marks saleLaab as 1.
                Assert.Equal(5000, GameRun.Pref("Money"));
                Assert.Equal(8, GameRun.Pref("Gold"));
                Assert.Equal(1, GameRun.Pref("level10"));
                run.Do("press SomtumTab", "press Tile_saleLaab", "wait 0.5");
                Assert.Equal(7000, GameRun.Pref("Money"));
                Assert.Equal(12, GameRun.Pref("Gold"));
                Assert.Equal(1, GameRun.Pref("saleLaab"));
                Assert.Equal("Achivment\nComplete", Text(run, "saleLaab/Progress"));
                // The new cash is also in the server's record for the device.
                Assert.Equal("7000", run.Server.Player(GameRun.Device)["Cash"]);
                // Nothing left to pay: the shine is off.
                Assert.Equal(0, run.Get<Animator>("AchivmentsButton").GetInteger("State"));
                // Pressing the claimed tile again, and the papaya tile at 4 of 10, leaves money at
                // 7000 and usePapaya at 0.
                run.Do("press Tile_saleLaab", "press Tile_usePapaya", "wait 0.5");
                Assert.Equal(7000, GameRun.Pref("Money"));
                Assert.Equal(0, GameRun.Pref("usePapaya"));
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
