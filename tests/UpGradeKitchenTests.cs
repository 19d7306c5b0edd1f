/*
 * Tests the kitchen upgrade scenes of three stalls, somtum, curry on rice and ice pop, using the
 * shared helpers imported from UpGradeShopTests. The tests check what a tool panel shows, what an
 * upgrade takes and raises in PlayerPrefs and in the server's player record, and that upgrading is
 * refused when money or gold is short or the tool is at its top level. They also check that an
 * owed free upgrade is used only once, and they follow the first-time guide back to the somtum
 * stage. Each test opens its own GameRun inside a using block and reads the results through
 * GameRun.Pref, the scene objects and the run's server.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;
using static Tests.UpGradeShopTests;

namespace Tests
{
    // A raised key in its stage: SomtumStageTests.AnUpgradedSomtumSellsForMore.
    public class UpGradeKitchenTests
    {
        /// <summary>Per stall: its kitchen scene, its unlock column, a tool (given at level 1) and a tool of level 22.</summary>
        static readonly Dictionary<string, string[]> Kitchens = new Dictionary<string, string[]>
        {
            ["Somtum"] = new[] { "UpGradeSomtumKitchen", "UnlockSomtum", "LevelSpeedPapaya", "LevelLabFood" },
            ["CurryRice"] = new[] { "UpGradeCurryOnRiceKitchen", "UnlockRadKhao", "LevelKraPaoCurryRice", "LevelFishFriedCurryRice" },
            ["IcePop"] = new[] { "UpGradeIcePopKichen", "UnlockKanom", "LevelNumberMangoIcePop", "LevelWaffleIcePop" },
        };

        /// <summary>
        /// Opens the stall's kitchen with the given money and gold, its unlock column set to "8",
        /// its first tool at level "1" and Xp at "40"; later tests add to that 40 when they check
        /// Exp.
        /// </summary>
        static GameRun Kitchen(string stall, int money, int gold)
        {
            // Index 0 is the scene, 1 the unlock column, 2 the level-1 tool and 3 the level-22
            // tool; an unknown stall throws KeyNotFoundException.
            string[] k = Kitchens[stall];
            return Open(k[0], money, gold, k[1], "8", k[2], "1", "Xp", "40");
        }

        /// <summary>
        /// Each row holds a tool's shown name, its cash and gold prices, its xp text and its effect
        /// now and at the next level; an effect can span two lines, e.g. the knife goes from 12
        /// Sec' and 13 Dishes to 11 Sec' and 15 Dishes.
        /// </summary>
        [Theory]
        [InlineData("Somtum", "Papaya Knife", "700", "2", "+ 10 Xp", "12 Sec'\n13 Dishes", "11 Sec'\n15 Dishes")]
        [InlineData("CurryRice", "Pad Krapao", "3000", "1", "+ 10 Xp", "12 B\n12 Dishes", "15 B\n15 Dishes")]
        [InlineData("IcePop", "Mango Size", "1500", "1", "+ 10 Xp", "7 Cuts", "10 Cuts")]
        public void ChoosingAToolShowsItsLevelPricesXpAndEffect(string stall, string name, string cash, string gold, string xp, string now, string next)
        {
            string[] k = Kitchens[stall];
            using (GameRun run = Kitchen(stall, 5000, 20))
            {
                run.Do("press " + k[2], "wait 0.1");
                Assert.Equal(name, Text(run, "nameItem"));
                Assert.Equal("UIkitchen_Sprite_1", run.Get<Image>("picShow").sprite.name);
                // priceText_0 holds the cash price and priceText_1 the gold price, matching the
                // 700 and 2 that the next test deducts for the knife.
                Assert.Equal(cash, Text(run, "priceText_0"));
                Assert.Equal(gold, Text(run, "priceText_1"));
                Assert.Equal(xp, Text(run, "xpPlus"));
                Assert.Equal(now, Text(run, "min"));
                Assert.Equal(next, Text(run, "max"));

                // A tool the stall's stages have not brought yet opens nothing.
                run.Do("press ClosePanel", "wait 0.1", "press " + k[3], "wait 0.1");
                Assert.False(run.Find("panelShow").activeSelf);
                Assert.Empty(Runtime.Errors);
            }
        }

        /// <summary>
        /// These prices match the first theory; capacity names the key the upgrade sets, and amount
        /// is its new value.
        /// </summary>
        [Theory]
        [InlineData("Somtum", 700, 2, 10, "timeToCookPapaya", 15)]
        [InlineData("CurryRice", 3000, 1, 10, "TimeToUseKraPaoCurryRice", 15)]
        [InlineData("IcePop", 1500, 1, 10, "NumBerMangoIcePop", 10)]
        public void UpgradingAToolTakesMoneyAndGoldAndRaisesItsKey(string stall, int cash, int gold, int xp, string capacity, int amount)
        {
            string[] k = Kitchens[stall];
            using (GameRun run = Kitchen(stall, 5000, 20))
            {
                run.Do("press " + k[2], "wait 0.1", "press buttonUpGrade", "wait 0.5");
                // Somtum example: 5000 - 700 leaves 4300 money and 20 - 2 leaves 18 gold, the
                // knife goes from 1 to 2, Exp from 40 to 50 and timeToCookPapaya to 15.
                Assert.Equal(5000 - cash, GameRun.Pref("Money"));
                Assert.Equal(20 - gold, GameRun.Pref("Gold"));
                Assert.Equal(2, GameRun.Pref(k[2]));
                Assert.Equal(40 + xp, GameRun.Pref("Exp"));
                Assert.Equal(amount, GameRun.Pref(capacity));
                Assert.Equal("spriteStar_2", run.Get<Image>(k[2] + "/Star").sprite.name);
                // The server record for the device holds its values as strings, under Cash and Xp
                // where the prefs use Money and Exp.
                Dictionary<string, string> record = run.Server.Player(GameRun.Device);
                Assert.Equal("2", record[k[2]]);
                Assert.Equal((5000 - cash).ToString(), record["Cash"]);
                Assert.Equal((40 + xp).ToString(), record["Xp"]);
                Assert.Empty(Runtime.Errors);
            }
        }

        /// <summary>
        /// The first row has money to spare but is 1 gold short of 2; the second is 100 short of
        /// 700 with gold to spare, so either shortage alone must block.
        /// </summary>
        [Theory]
        [InlineData(5000, 1)]
        [InlineData(600, 20)]
        public void ShortOfMoneyOrGoldNothingChanges(int money, int gold)
        {
            using (GameRun run = Kitchen("Somtum", money, gold))
            {
                // The knife's next level costs 700 and 2 gold.
                run.Do("press LevelSpeedPapaya", "wait 0.1", "press buttonUpGrade", "wait 0.5");
                Assert.True(run.Find("panelNotEnoughMoney").activeSelf);
                Assert.Equal(money, GameRun.Pref("Money"));
                Assert.Equal(gold, GameRun.Pref("Gold"));
                Assert.Equal(1, GameRun.Pref("LevelSpeedPapaya"));
                Assert.Equal(40, GameRun.Pref("Exp"));
            }
        }

        [Fact]
        public void AFullyUpgradedToolStays()
        {
            // LevelSomtumFood starts at 3, the level at which the panel shows the full-upgrade
            // name and hides the button.
            using (GameRun run = Open("UpGradeSomtumKitchen", 5000, 20, "UnlockSomtum", "8", "LevelSomtumFood", "3"))
            {
                run.Do("press LevelSomtumFood", "wait 0.1");
                Assert.Equal("Somtum", Text(run, "nameFullUpgrade"));
                Assert.False(run.Find("buttonUpGrade").activeSelf);
                // TouchUpGrade is called directly because its button is hidden; level 3 and 5000
                // money must both stay.
                run.Do("call CoreUpGradeKitChen CoreUpGradeKitChenSomtum.TouchUpGrade", "wait 0.5");
                Assert.Equal(3, GameRun.Pref("LevelSomtumFood"));
                Assert.Equal(5000, GameRun.Pref("Money"));
            }
        }

        [Fact]
        public void AnOwedFreeUpgradeIsUsedOnce()
        {
            using (GameRun run = Returning(5000, 20, "UnlockSomtum", "8", "Xp", "40"))
            {
                // As the somtum stage leaves it, for the player's first stars.
                PlayerPrefs.SetInt("Get1stFreeUpgrade", 1);
                Go(run, "UpGradeSomtumKitchen");
                run.Do("press LevelSomtumFood", "wait 0.1");
                Assert.True(run.Find("UseFreeUpgradeButton").activeSelf);
                run.Do("press UseFreeUpgradeButton", "wait 0.5");
                // The free upgrade raises the level from unset to 1 without taking money, adds 7
                // Exp (40 to 47) and moves the flag from 1 to 99.
                Assert.Equal(1, GameRun.Pref("LevelSomtumFood"));
                Assert.Equal(5000, GameRun.Pref("Money"));
                Assert.Equal(47, GameRun.Pref("Exp"));
                Assert.Equal(99, GameRun.Pref("Get1stFreeUpgrade"));
                Assert.Equal("1", run.Server.Player(GameRun.Device)["LevelSomtumFood"]);
                Assert.False(run.Find("UseFreeUpgradeButton").activeSelf);

                // A second direct call, with the flag at 99, leaves the level at 1.
                run.Do("call CoreUpGradeKitChen CoreUpGradeKitChenSomtum.ClickUseFreeUpgrade", "wait 0.1");
                Assert.Equal(1, GameRun.Pref("LevelSomtumFood"));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void TheFirstTimeGuideLeadsToThePestleAndBackToLevelTwo()
        {
            using (GameRun run = Returning(5000, 20, "UnlockSomtum", "2"))
            {
                // As the first somtum stage leaves it.
                PlayerPrefs.SetInt("ShowSuggestPanel", 1);
                Go(run, "UpGradeSomtumKitchen");
                Assert.True(run.Find("PanelSuggest").activeSelf);
                // The guide flag steps 1, 2, 3, 4: set here, raised when the panel shows, after
                // the upgrade and on the return to the stage.
                Assert.Equal(2, GameRun.Pref("ShowSuggestPanel"));

                run.Do("press LevelSpeedMortar", "wait 0.1");
                Assert.True(run.Find("FirstAnimationObject").activeSelf);
                // While the guide animation runs, ClosePanel's image is disabled.
                Assert.False(run.Get<Image>("ClosePanel").enabled);
                run.Do("press buttonUpGrade", "wait 0.1");
                // The guided upgrade sets LevelSpeedMortar to 1.
                Assert.Equal(1, GameRun.Pref("LevelSpeedMortar"));
                Assert.True(run.Find("PanelAfterUpgrade").activeSelf);
                Assert.Equal(3, GameRun.Pref("ShowSuggestPanel"));

                // A tap anywhere goes back to the stage, at level 2.
                run.Do("tap PanelAfterUpgrade", "wait 0.3");
                Assert.Equal("SomtumStage", Runtime.ActiveScene);
                Assert.Equal(2, LogicSelectLevelSomTum.somtumLevel);
                Assert.Equal(4, GameRun.Pref("ShowSuggestPanel"));
            }
        }
    }
}
