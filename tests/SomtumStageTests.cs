/*
 * Tests that drive the Somtum stage through a GameRun host, which loads the game with a stored
 * player record built by SomtumPlay.Record and applies scripted commands. The scripts cover
 * picking a level, customers arriving and leaving, cooking and serving somtum, payouts when a
 * stage ends, the ad and rate-us prompts, pause, player level-up and the level 10 reward. The
 * checks read scene objects by path, PlayerPrefs through GameRun.Pref, and the fake server's copy
 * of the record. Each run ends by asserting that Runtime.Errors is empty.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    public class SomtumStageTests
    {
        [Fact]
        public void AnOpenLevelLoadsTheStageAtThatLevelAndALockedOneWarns()
        {
            using (var run = new GameRun())
            {
                // The record has the player at level 4 with two stars on level 2, so on the select
                // screen Level_2 shows stars 1 and 2 full and star 3 empty.
                run.Player(SomtumPlay.Record(4, "SomtumLevel2Star=2")).ToSelect();
                Assert.Equal("StarFull", run.Get<Image>("Level_2/Star_2").sprite.name);
                Assert.Equal("StarEmpty", run.Get<Image>("Level_2/Star_3").sprite.name);

                // Level 5 is past the reached level 4, so pressing it leaves the select scene
                // loaded and shows PanelWarning instead.
                run.Do("press Level_5", "wait 1");
                Assert.Equal("SelectSomtumLevel", Runtime.ActiveScene);
                Assert.True(run.Find("PanelWarning").activeSelf);

                // The warning has to be closed before Level_4 can be pressed; the stage then loads
                // with CoreGameManager.level at 4, which the start board shows.
                run.Do("press PanelWarning/Close", "press Level_4", "wait 1");
                Assert.Equal("SomtumStage", Runtime.ActiveScene);
                Assert.Equal(4, run.Get<CoreGameManager>("CounterCoreGame").level);
                Assert.Equal("Level : 4", run.Get<Text>("PanelGameStart/Board/Level").text);
                Assert.Empty(Runtime.Errors);
            }
        }

        /// <summary>The season panel's play button: SomtumKitchenTests.RainDrain.</summary>
        [Fact]
        public void ARainLevelWithoutTheUmbrellaAsksFirstAndItsUpgradeGoesToTheShop()
        {
            using (var run = new GameRun())
            {
                // Level 12 is reached but the umbrella is only at level 1, so pressing the rain
                // level 11 opens PanelSeason rather than loading the stage.
                run.Player(SomtumPlay.Record(12, "UmbellaLevelSomtum=1")).ToSelect().Do("press Level_11", "wait 1");
                Assert.True(run.Find("PanelSeason").activeSelf);
                Assert.Equal("SelectSomtumLevel", Runtime.ActiveScene);
                run.Do("press PanelSeason/Upgrade");
                // The flag is already written when Upgrade is pressed, and is checked before the
                // one-second wait in which the scene moves to the shop.
                Assert.Equal(1, GameRun.Pref("OpenSeasonWarning"));
                run.Do("wait 1");
                Assert.Equal("UpGradeSomtumShop", Runtime.ActiveScene);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void CustomersComeInTurnTakeASeatOrderAndLeaveWhenTheirPatienceIsOut()
        {
            using (var run = new GameRun())
            {
                run.Player(SomtumPlay.Record(4)).Play(4);
                Assert.Equal("02:30", run.Get<Text>("Canvas/Time").text);
                // A 10-second wait is expected to take the clock from 02:30 to 02:24, with only
                // the first customer ordering by then.
                run.Do("wait 10");
                Assert.Equal("02:24", run.Get<Text>("Canvas/Time").text);
                Assert.NotEmpty(run.Order(1));
                Assert.Empty(run.Order(2));
                Vector3 buyer = run.Find("Buyer_1").transform.position;
                // The buyer counts as seated when its position equals the position of one of the
                // four seats exactly.
                Assert.Contains(new[] { 1, 2, 3, 4 }, seat => run.Find("Seat_" + seat).transform.position == buyer);

                // The patience bar's fillAmount is sampled and must shrink over the next 5
                // seconds.
                float patience = run.Get<Image>("Buyer_1/Board/BarTime").fillAmount;
                run.Do("wait 5");
                Assert.True(run.Get<Image>("Buyer_1/Board/BarTime").fillAmount < patience);
                run.Do("wait 5");
                // The second customer orders only after the first, which is the turn-taking the
                // test name describes.
                Assert.NotEmpty(run.Order(2));

                // The customer is never served, so its order clears once patience runs out
                // (allowed up to 40 s). Four seconds later it stands beyond 14 units on either
                // side, and the stage money stays "0".
                run.Until(() => run.Order(1).Length == 0, 40f);
                run.Do("wait 4");
                Assert.True(System.Math.Abs(run.Find("Buyer_1").transform.position.x) > 14f);
                Assert.Equal("0", run.Get<Text>("Canvas/MoneyStage").text);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void ASomtumIsGratedPoundedAndPlatedAndAnEmptyPapayaStockRefillsFor50()
        {
            using (var run = new GameRun())
            {
                PlayerPrefs.SetInt("FirstTimePapayaSomtum", 1);
                PlayerPrefs.SetInt("timeToCookPapaya", 1);
                // After a tap and 13.1 s, the bowl holds 3 papayas and the source shows the
                // PapayaEmpty sprite along with its refill UI.
                run.Player(SomtumPlay.Record(4)).Play(4).Do("tap Papaya", "wait 13.1");
                Assert.Equal(3, run.Get<LogicPapaya>("A bowl Papaya").numberPapaya);
                Assert.Equal("PapayaEmpty", run.Get<SpriteRenderer>("Papaya").sprite.name);
                Assert.True(run.Find("Papaya/CanvasUI").activeSelf);
                // Tapping the empty source refills it and charges 50, so the stage money goes from
                // 0 to -50.
                run.Do("tap Papaya");
                Assert.Equal("PapayaFull", run.Get<SpriteRenderer>("Papaya").sprite.name);
                Assert.Equal("-50", run.Get<Text>("Canvas/MoneyStage").text);

                // The bowl tap moves one papaya into the mortar (3 becomes 2). Each chilli drag to
                // (-8.6,-4) adds one, giving chilliNum 2, and the garnish tap sets the garnish
                // flag.
                run.Do("tap \"A bowl Papaya\"", "drag LogicChilli -8.6,-4", "drag LogicChilli -8.6,-4", "tap LogicGarnish");
                Assert.Equal(2, run.Get<LogicPapaya>("A bowl Papaya").numberPapaya);
                var mortar = run.Get<MortarSomtum>("LogicMotar/Mortar(Clone)");
                Assert.True(mortar.papaya && mortar.garnish);
                Assert.Equal(2, mortar.chilliNum);
                // Tapping a filled mortar starts pounding with its waiting panel up; 10.1 s later
                // the somtum shows chilliSp_2, matching its two chillies.
                run.Do("tap LogicMotar/Mortar(Clone)");
                Assert.True(mortar.WaitingTimePanel.activeSelf);
                run.Do("wait 10.1");
                Assert.Equal("chilliSp_2", run.Get<SpriteRenderer>("Mortar(Clone)/Somtum/Chilli").sprite.name);

                // The tray tap followed by the somtum tap moves the dish onto a new plate held by
                // somtumTray_1, with haveSomtum 1 and chilli 2, and empties the mortar.
                run.Do("tap LogicSomtumTray", "tap Mortar(Clone)/Somtum", "wait 0.1");
                var plate = run.Get<PlateSomtum>("PlateSomtum(Clone)");
                Assert.Equal(1, plate.haveSomtum);
                Assert.Equal(2, plate.chilli);
                Assert.Equal(plate.gameObject, run.Get<SomtumTray>("somtumTray_1").plat);
                Assert.False(mortar.haveSontum || mortar.SomtumChild.activeSelf);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void APlateServesOnlyACustomerWhoOrderedItsChilliesItsCoinPaysAndTheBinCosts10()
        {
            using (var run = new GameRun())
            {
                // The player has reached level 7 and holds Xp 10 with speed upgrades, but plays
                // level 1.
                run.Player(SomtumPlay.Record(7, "Xp=10", "LevelSpeedMortar=3", "LevelSpeedPapaya=3")).Play(1);
                run.Until(() => run.Order(1).Length > 0, 20f);
                // The plate must not match buyer 1's first item: if that item is "SomtumChilli1"
                // the plate gets 2 chillies, otherwise 1, so the two differ either way.
                int first = 1, wrong = run.Order(first)[0] == "SomtumChilli1" ? 2 : 1;
                run.Somtum(wrong);
                GameObject plate = run.Find("PlateSomtum(Clone)");
                Vector3 onTray = plate.transform.position;
                // A mismatched plate dropped on buyer 1 returns exactly to its tray position, and
                // the order stays.
                run.Do("drag PlateSomtum(Clone) Buyer_" + first);
                Assert.Equal(onTray, plate.transform.position);
                Assert.NotEmpty(run.Order(first));

                // WaitingFor gives, within 30 s, the buyer number that is then served with this
                // plate; the drop destroys the plate and clears that buyer's order.
                int buyer = run.WaitingFor("Chilli" + wrong, 30f);
                run.Do("drag PlateSomtum(Clone) Buyer_" + buyer);
                // Compared with == so that the object's own equality decides whether the plate is
                // gone.
                Assert.True(plate == null);
                Assert.Empty(run.Order(buyer));
                // Serving leaves a Coin at the buyer's Money slot. Money stays "0" until the coin
                // is tapped, then reads "20", the serve sound has played, and Exp has risen above
                // the starting 10.
                Assert.Equal("Coin", run.Get<SpriteRenderer>("Money_" + buyer + "/Coin").sprite.name);
                Assert.Equal("0", run.Get<Text>("Canvas/MoneyStage").text);
                run.Do("tap Money_" + buyer, "wait 0.1");
                Assert.Equal("20", run.Get<Text>("Canvas/MoneyStage").text);
                Assert.Contains("CustomerServe_Audio", run.Get<AudioSource>("SomtumSoundManager").played.Select(clip => clip.name));
                Assert.True(GameRun.Pref("Exp") > 10);

                // A second plate dropped in the Bin is removed and costs 10, so money goes from 20
                // to 10.
                run.Somtum(1);
                run.Do("drag PlateSomtum(Clone) Bin", "wait 0.1");
                Assert.Null(run.Find("PlateSomtum(Clone)"));
                Assert.Equal("10", run.Get<Text>("Canvas/MoneyStage").text);
                Assert.Empty(Runtime.Errors);
            }
        }

        /// <summary>The kitchen's upgrade of the somtum (UpGradeKitchenTests), as the server keeps it.</summary>
        [Fact]
        public void AnUpgradedSomtumSellsForMore()
        {
            using (var run = new GameRun())
            {
                // With LevelSomtumFood at 2, one served somtum pays 30, against 20 at the base
                // level in the previous test.
                run.Player(SomtumPlay.Record(7, "LevelSomtumFood=2", "LevelSpeedMortar=3", "LevelSpeedPapaya=3")).Play(1);
                run.Until(() => run.Order(1).Length > 0, 20f);
                // The chilli count is the last character of the order name as a digit: for
                // "SomtumChilli2", '2' - '0' gives 2.
                run.ServeSomtum(1, run.Order(1)[0].Last() - '0');
                run.Do("wait 0.1");
                Assert.Equal("30", run.Get<Text>("Canvas/MoneyStage").text);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AStageWonSavesItsStarsOpensTheNextLevelPaysTheMoneyAndItsRewardOnceAndNextPlaysOn()
        {
            using (var run = new GameRun())
            {
                PlayerPrefs.SetInt("ShowSuggestPanel", 2);
                run.Player(SomtumPlay.Record(3, "MoneyBonusSomtum=20", "LevelSomtumFood=3", "LevelStickRiceFood=3", "LevelSpeedMortar=3", "LevelSpeedPapaya=3", "LevelPapaya=3")).Play(3);
                Assert.True(run.Find("PanelGameStart/RewardStart_Lv3").activeSelf);
                // While the start panel stands, 8 s pass with no order; tapping it starts the
                // stage.
                run.Do("wait 8");
                Assert.Empty(run.Order(1));
                run.Do("tap PanelGameStart");
                run.Earn(110, 120f);
                run.ToEnd();

                // The end bonus is a tenth of the stage money, using integer division: 115 earned
                // gives 11, so Money becomes 126 and the server's Cash "126".
                int stage = CoreGameManager.moneyTotalInStage, bonus = stage / 10;
                Assert.Equal(stage.ToString(), run.Get<Text>("PanelEndGame/MoneyEarning").text);
                Assert.Equal(bonus.ToString(), run.Get<Text>("PanelEndGame/MoneyBonus").text);
                Assert.Equal(stage + bonus, GameRun.Pref("Money"));
                // The local star key has a space ("SomtumLevel 3Star") and the server key has
                // none; both must hold the same value.
                Assert.True(GameRun.Pref("SomtumLevel 3Star") >= 1);
                // Winning level 3 unlocks level 4, both locally and as UnlockSomtum on the server.
                Assert.Equal(4, GameRun.Pref("Level_Somtum"));
                Dictionary<string, string> record = run.Server.Player(GameRun.Device);
                Assert.Equal((stage + bonus).ToString(), record["Cash"]);
                Assert.Equal("4", record["UnlockSomtum"]);
                Assert.Equal(GameRun.Pref("SomtumLevel 3Star").ToString(), record["SomtumLevel3Star"]);

                Assert.True(run.Find("RewardEnd_Lv3").activeSelf);
                // Get pays the 250 reward once and hides the reward and its frame. Continuing from
                // the example above: 126 + 250 = 376.
                run.Do("press RewardEnd_Lv3/Get", "wait 1");
                Assert.Equal(stage + bonus + 250, GameRun.Pref("Money"));
                Assert.False(run.Find("RewardEnd_Lv3").activeSelf || run.Find("RewardFrame").activeSelf);

                // After a win the end button shows Next, and pressing it plays level 4.
                Assert.Equal("Next", run.Get<Image>("PanelEndGame/ReplayOrNext").sprite.name);
                run.Do("press ReplayOrNext", "wait 1");
                Assert.Equal(4, run.Get<CoreGameManager>("CounterCoreGame").level);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AfterAStageTheAdComesFirstWhenItsCounterSaysThenTheRateUsPanelThenTheScene()
        {
            using (var run = new GameRun())
            {
                PlayerPrefs.SetInt("ShowSuggestPanel", 2);
                // With the ad counter at 3, SelectLevel first shows PanelBeforeAds. After 1.5 s
                // the select scene is up, the ad counter is back to 0, and the rate-us counter
                // reads 3.
                PlayerPrefs.SetInt("CountAdsEndgame", 3);
                run.Player(SomtumPlay.Record(9)).Play(9).ToEnd().Do("press SelectLevel", "wait 1");
                Assert.True(run.Find("PanelBeforeAds").activeSelf);
                run.Do("wait 1.5");
                Assert.Equal("SelectSomtumLevel", Runtime.ActiveScene);
                Assert.Equal(0, GameRun.Pref("CountAdsEndgame"));
                Assert.Equal(3, GameRun.Pref("CountRateUsEndgame"));
                Assert.Empty(Runtime.Errors);
            }
            // Each button of the panel goes on to the shop: not now keeps the count, no thanks
            // starts it again, rate now also opens the store page and asks no more.
            foreach (string button in new[] { "NotNow", "NoThanks", "RateNow" })
            using (var run = new GameRun())
            {
                PlayerPrefs.SetInt("ShowSuggestPanel", 2);
                PlayerPrefs.SetInt("RateUsFirstTime", 1);
                PlayerPrefs.SetInt("CountRateUsEndgame", 4);
                run.Player(SomtumPlay.Record(9)).Play(9).ToEnd().Do("press Shop", "wait 1");
                // Pressing Shop counts one more stage end (4 becomes 5) and shows PanelRateUs
                // while still in the stage scene.
                Assert.Equal(5, GameRun.Pref("CountRateUsEndgame"));
                Assert.True(run.Find("PanelRateUs").activeSelf);
                Assert.Equal("SomtumStage", Runtime.ActiveScene);
                run.Do("press " + button, "wait 1");
                Assert.Equal("UpGradeSomtumShop", Runtime.ActiveScene);
                // NotNow keeps the count at 5, while NoThanks and RateNow reset it to 0; only
                // RateNow sets RateUs to 1.
                Assert.Equal(button == "NotNow" ? 5 : 0, GameRun.Pref("CountRateUsEndgame"));
                Assert.Equal(button == "RateNow" ? 1 : 0, GameRun.Pref("RateUs"));
                // Only RateNow opens a store page URL.
                Assert.Equal(button == "RateNow", Application.OpenedUrls.Any(url => url.StartsWith("https://play.google.com/store/apps/details?id=")));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void APlayerWhoRatedIsNotCountedTowardsTheRateUsPanel()
        {
            using (var run = new GameRun())
            {
                PlayerPrefs.SetInt("ShowSuggestPanel", 2);
                // Once RateUs is 1, the end button goes straight on and the rate-us count stays at
                // 4.
                PlayerPrefs.SetInt("RateUs", 1);
                PlayerPrefs.SetInt("RateUsFirstTime", 1);
                PlayerPrefs.SetInt("CountRateUsEndgame", 4);
                run.Player(SomtumPlay.Record(9)).Play(9).ToEnd().Do("press Kitchen", "wait 1");
                Assert.Equal(4, GameRun.Pref("CountRateUsEndgame"));
                Assert.Equal("UpGradeSomtumKitchen", Runtime.ActiveScene);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void PauseStopsTheClockAndTheCustomersAndResumes()
        {
            using (var run = new GameRun())
            {
                run.Player(SomtumPlay.Record(4)).Play(4).Until(() => run.Order(1).Length > 0, 20f);
                // While paused for 5 s, neither the displayed clock nor the patience bar may
                // change; after Resume and 2 s, both must have moved on.
                run.Do("press Pause", "wait 0.3");
                Assert.True(run.Find("PauseMenu/PanelMenu").activeSelf);
                string clock = run.Get<Text>("Canvas/Time").text;
                float patience = run.Get<Image>("Buyer_1/Board/BarTime").fillAmount;
                run.Do("wait 5");
                Assert.Equal(clock, run.Get<Text>("Canvas/Time").text);
                Assert.Equal(patience, run.Get<Image>("Buyer_1/Board/BarTime").fillAmount);

                run.Do("press Resume", "wait 2");
                Assert.False(run.Find("PauseMenu/PanelMenu").activeSelf);
                Assert.NotEqual(clock, run.Get<Text>("Canvas/Time").text);
                Assert.True(run.Get<Image>("Buyer_1/Board/BarTime").fillAmount < patience);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AStageEndedWithEnoughExpRaisesThePlayersLevelAndPaysTheLevelUpBonusOnce()
        {
            using (var run = new GameRun())
            {
                // Xp 60 against a threshold of 50 shows "60/50" at level 1.
                run.Player(SomtumPlay.Record(7, "Xp=60")).Play(1);
                Assert.Equal("1", run.Get<Text>("LevelBoard/Level").text);
                Assert.Equal("60/50", run.Get<Text>("LevelBoard/Exp").text);
                // Ending the stage raises the player to level 2, pays 100 cash and 2 gold through
                // LevelUpPanel, and saves level 2 to the server.
                run.ToEnd().Do("wait 3");
                Assert.Equal(2, GameRun.Pref("LevelPlayer"));
                Assert.Equal("2", run.Get<Text>("LevelBoard/Level").text);
                Assert.Equal("100", run.Get<Text>("LevelUpPanel(Clone)/Cash").text);
                Assert.Equal("2", run.Get<Text>("LevelUpPanel(Clone)/Gold").text);
                Assert.Equal(100, GameRun.Pref("Money"));
                Assert.Equal(2, GameRun.Pref("Gold"));
                Assert.Equal("2", run.Server.Player(GameRun.Device)["Level"]);
                // Closing the panel and waiting 5 s must leave Money at 100 and Gold at 2, so the
                // bonus is paid only once.
                run.Do("press LevelUpPanel(Clone)/Close", "wait 5");
                Assert.Null(run.Find("LevelUpPanel(Clone)"));
                Assert.Equal(100, GameRun.Pref("Money"));
                Assert.Equal(2, GameRun.Pref("Gold"));
                Assert.Empty(Runtime.Errors);
            }
            using (var run = new GameRun())
            {
                // Xp 40 is below 50, so the player stays at level 1, no panel appears, and no
                // money is paid.
                run.Player(SomtumPlay.Record(7, "Xp=40")).Play(1).ToEnd().Do("wait 3");
                Assert.Equal(1, GameRun.Pref("LevelPlayer"));
                Assert.Null(run.Find("LevelUpPanel(Clone)"));
                Assert.Equal(0, GameRun.Pref("Money"));

                // The first stage ended sends every end button to the kitchen upgrades.
                run.Do("press SelectLevel", "wait 1");
                Assert.Equal("UpGradeSomtumKitchen", Runtime.ActiveScene);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void Level10WonWithTheUmbrellaBoughtPaysItsGoldOnceAndNextPlaysTheRainLevel()
        {
            using (var run = new GameRun())
            {
                PlayerPrefs.SetInt("ShowSuggestPanel", 2);
                PlayerPrefs.SetInt("RateUs", 1);
                // Every kitchen upgrade is maxed and patience is raised so the scripted run can
                // earn 310 within 170 s.
                run.Player(SomtumPlay.Record(10, "UmbellaLevelSomtum=3", "LevelSomtumFood=3", "LevelStickRiceFood=3", "LevelChickenFood=3", "LevelSpeedMortar=3", "LevelSpeedPapaya=3", "LevelPapaya=3", "LevelTrayChickenSomtum=3", "LevelSpeedChickenSomtum=3", "CustomerWaittimesSomtum=100"));
                run.Play(10).Do("tap PanelGameStart").Earn(310, 170f);
                run.ToEnd();
                // Gold is read before the reward so the Get press can be checked as adding exactly
                // 3 and setting RewardSomtumLv10 to 1.
                int gold = GameRun.Pref("Gold");
                Assert.True(run.Find("RewardEnd_Lv10").activeSelf);
                run.Do("press RewardEnd_Lv10/Get", "wait 0.1");
                Assert.Equal(gold + 3, GameRun.Pref("Gold"));
                Assert.Equal(1, GameRun.Pref("RewardSomtumLv10"));
                Assert.False(run.Find("RewardEnd_Lv10").activeSelf);

                // Because the umbrella is at level 3, Next goes on to the rain level 11 instead of
                // stopping at the season panel.
                run.Do("press ReplayOrNext", "wait 1");
                Assert.Equal(11, run.Get<CoreGameManager>("CounterCoreGame").level);
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
