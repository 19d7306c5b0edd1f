/*
 * Starts fresh GameRun instances at the main menu and checks three features. They are the fake
 * server's item records with the start-up output, the upgrade cooldown timer kept in PlayerPrefs
 * as a FinishedTime string, and the upgrade tips panel. CooldownAfterStart seeds an upgrade in
 * progress before start-up and returns both the UpGrade flag and the remaining time shown, so one
 * test can cover a running cooldown and one whose time has passed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>The main menu's item records, upgrade cooldown timer and upgrade tips.</summary>
    public class MainSceneItemsTests
    {
        [Fact]
        public void InsertDataAddsItsItemAndDataLoaderPrintsItsName()
        {
            using (var run = new GameRun())
            {
                run.StartToMain();
                // Start-up leaves exactly one item on the server.
                Dictionary<string, string> item = Assert.Single(run.Server.Items());
                Assert.Equal(("1", "Coconut ice cream", "Icecream", "25"), (item["ID"], item["Name"], item["Type"], item["Cost"]));
                // Carriage returns are stripped, so the check holds whichever line ending the
                // output uses.
                Assert.Contains("ID:1|Name:Coconut ice cream|Type:Icecream|Cost:25;\nCoconut ice cream\n", run.Output.Replace("\r", ""));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void UpGradeStartsAThreeHourCooldown()
        {
            using (var run = new GameRun())
            {
                run.StartToMain().Do("press Canvas/CoolDown/UpGrade");
                Assert.Equal(1, GameRun.Pref("UpGrade"));
                // The stored string is parsed with Convert.ToDateTime in the current culture.
                DateTime finished = Convert.ToDateTime(PlayerPrefs.GetString("FinishedTime"));
                // The range allows up to 5 s between the button press and this check.
                Assert.InRange(finished - DateTime.Now, TimeSpan.FromHours(3) - TimeSpan.FromSeconds(5), TimeSpan.FromHours(3));
                // The remaining time is shown as hours, minutes and seconds, so just under three
                // hours reads "2:59:".
                Assert.StartsWith("2:59:", run.Get<Text>("CoolDown/CoolDownTime").text);
                Assert.Equal("FinishedTime : " + PlayerPrefs.GetString("FinishedTime"), run.Get<Text>("CoolDown/FinishedTime").text);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AStoredCooldownShowsTheTimeLeftAndEndsWhenItsTimeHasCome()
        {
            // An upgrade started earlier, an hour to go.
            Assert.StartsWith("0:59:", CooldownAfterStart(DateTime.Now.AddHours(1)).Item2);
            // Its three hours are over.
            Assert.Equal((0, " "), CooldownAfterStart(DateTime.Now.AddSeconds(-1)));
        }

        /// <summary>UpGrade and the time left shown, after start-up with an upgrade that finishes at the time given.</summary>
        static (int, string) CooldownAfterStart(DateTime finished)
        {
            using (var run = new GameRun())
            {
                PlayerPrefs.SetInt("UpGrade", 1);
                // Stored with the current culture's ToString, the same culture the parse uses.
                PlayerPrefs.SetString("FinishedTime", finished.ToString());
                run.StartToMain().Do("wait 0.1");
                Assert.Empty(Runtime.Errors);
                return (GameRun.Pref("UpGrade"), run.Get<Text>("CoolDown/CoolDownTime").text);
            }
        }

        [Fact]
        public void UpgradeTipsShowsOneFoodsPicturesPriceAndTip()
        {
            using (var run = new GameRun())
            {
                run.StartToMain();
                UpgradeTips tips = run.Get<UpgradeTips>("Canvas/UpgradeTips");
                // randomFood indexes every parallel array on the component, so each shown field
                // belongs to the same food.
                int food = tips.randomFood;
                Assert.Equal(tips.Tips_String[food], run.Get<Text>("UpgradeTips/Tips").text);
                Assert.NotEqual("", tips.Tips_String[food]);
                Assert.Equal(tips.StartPrice_String[food], run.Get<Text>("UpgradeTips/StartPrice").text);
                Assert.Equal(tips.Food01_Sprite[food], run.Get<Image>("UpgradeTips/Food1").sprite);
                Assert.Equal(tips.Food04_Sprite[food], run.Get<Image>("UpgradeTips/Food4").sprite);
                Assert.Equal(tips.EndPrice_Sprite[food], run.Get<Image>("UpgradeTips/EndPrice").sprite);
                // The food drawn leaves the list; the others stay to be drawn next.
                Assert.Equal(tips.Food01_Sprite.Length - 1, UpgradeTips.ListFood_Int.Count);
                Assert.DoesNotContain(food, UpgradeTips.ListFood_Int);
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
