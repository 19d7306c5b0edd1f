/*
 * Plays Somtum stages through the SomtumPlay helpers, which load a returning player's record with
 * opened levels and upgrade columns, walk to a level and read each customer's order board. The
 * tests then check what the stall's foods, the water flask, rain and a homeless customer do to
 * orders, stage money, prefs and patience. Prefs set before a stage loads shape that stage. Waits
 * are often a grill or cook time plus 0.1 s, so a timer has run out before the result is read.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>The orders and the Somtum stall's other foods: sticky rice, chicken, water, laab; rain and the homeless customer.</summary>
    public class SomtumKitchenTests
    {
        /// <summary>Every dish the customers of the stage order in the seconds given (a thinking customer's question marks are no order).</summary>
        static HashSet<string> Ordered(GameRun run, float seconds)
        {
            // A set, so a dish ordered many times counts once.
            var dishes = new HashSet<string>();
            // Boards are sampled every half second; 60 seconds gives 120 samples of the four
            // seats.
            for (float t = 0f; t < seconds; t += 0.5f)
            {
                for (int buyer = 1; buyer <= 4; buyer++)
                    foreach (string dish in run.Order(buyer).Where(d => d != "QuestionMark"))
                        dishes.Add(dish.StartsWith("SomtumChilli") ? "Somtum" : dish);
                run.Do("wait 0.5");
            }
            return dishes;
        }

        [Fact]
        public void CustomersOrderOnlyTheFoodsTheirLevelHasOpenedAndAServedOrderPays()
        {
            using (var run = new GameRun())
            {
                // Record(3) opens levels up to 3; level 2 is played, and the first customer is
                // awaited for up to 20 s.
                run.Player(SomtumPlay.Record(3)).Play(2).Until(() => run.Order(1).Length > 0, 20f);
                Assert.Equal(new[] { "StickyRice_0" }, run.Order(1));
                int buyer = run.WaitingFor("Chilli", 30f);
                // The chillies are the last digit of the first dish's icon name: "SomtumChilli2"
                // gives '2' - '0' = 2.
                run.ServeSomtum(buyer, run.Order(buyer)[0].Last() - '0');
                run.Do("wait 0.1");
                Assert.Equal("20", run.Get<Text>("Canvas/MoneyStage").text);
                // Subset passes when every dish ordered in 60 s is a somtum or sticky rice, so no
                // food from a later level shows up.
                Assert.Subset(new HashSet<string> { "Somtum", "StickyRice_0" }, Ordered(run, 60f));
                Assert.Empty(Runtime.Errors);
            }
            using (var run = new GameRun())
            {
                PlayerPrefs.SetInt("SomtumHomeless", 1);
                // Level 20 offers its reward first: a tap starts the stage.
                run.Player(SomtumPlay.Record(21)).Play(20).Do("tap PanelGameStart").Until(() => run.Order(1).Length > 0, 20f);
                Assert.Equal(new[] { "Laab_0" }, run.Order(1));
                HashSet<string> dishes = Ordered(run, 90f);
                // Equal rather than Subset: at level 20, all four foods must be ordered within 90
                // s and nothing else.
                Assert.Equal(new HashSet<string> { "Somtum", "StickyRice_0", "Chicken_0", "Laab_0" }, dishes);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void StickyRiceDraggedOntoACustomerWhoOrderedItIsServedAndElsewhereGoesBack()
        {
            using (var run = new GameRun())
            {
                // With the sound effects off, the Somtum sound manager plays none.
                PlayerPrefs.SetInt("SoundFxBool", 0);
                run.Player(SomtumPlay.Record(3)).Play(2).Until(() => run.Order(1).Length > 0, 20f);
                // The point 0,8 holds no customer, so the dragged rice leaves no clone and the
                // order stays.
                run.Do("drag StickRiceCup 0,8");
                Assert.Null(run.Find("StickRice(Clone)"));
                Assert.Equal(new[] { "StickyRice_0" }, run.Order(1));
                run.Do("drag StickRiceCup Buyer_1");
                Assert.Empty(run.Order(1));
                Assert.Null(run.Find("StickRice(Clone)"));
                Assert.Equal(1, GameRun.Pref("noSaleStickyRice"));
                run.Do("tap Money_1", "wait 0.1");
                // Tapping the coin adds sticky rice's 5 to the stage money, and noSaleStickyRice
                // has counted the one sale.
                Assert.Equal("5", run.Get<Text>("Canvas/MoneyStage").text);
                // Nothing is played because SoundFxBool was set to 0 before the stage loaded.
                Assert.Empty(run.Get<AudioSource>("SomtumSoundManager").played);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void ChickensGrillAndWaitReadyAsTheUpgradesAllowAndAreServedToACustomerWhoOrderedThem()
        {
            using (var run = new GameRun())
            {
                // Grill speed 3 grills in 8 s; at level 0 of grill size and chicken tray, one
                // chicken grills at a time and one waits ready.
                run.Player(SomtumPlay.Record(7, "LevelSpeedChickenSomtum=3")).Play(6);
                run.Do("tap Chicken_1", "tap Chicken_2", "wait 8.2", "tap Chicken_2", "tap Chicken_3", "wait 8.2");
                // Expected {1, 2, 0, 0}. Chicken_1 waits ready (1). Chicken_2, grilled second,
                // stays on the grill (2) because the one ready place is taken. Chicken_3's tap
                // found the single grill busy (0), and Chicken_4 was never tapped.
                Assert.Equal(new[] { 1, 2, 0, 0 }, Enumerable.Range(1, 4).Select(i => run.Get<Chicken>("Chicken_" + i).state));
            }
            using (var run = new GameRun())
            {
                // Grill size 2 grills three at once; chicken tray 1 lets two wait ready.
                run.Player(SomtumPlay.Record(7, "LevelSpeedChickenSomtum=3", "LevelGrillSomtum=2", "LevelTrayChickenSomtum=1")).Play(6);
                run.Do("tap Chicken_1", "tap Chicken_2", "tap Chicken_3", "tap Chicken_4");
                Assert.Equal("ChickenRaw", run.Get<SpriteRenderer>("Chicken_3").sprite.name);
                // Three places start grilling, so the fourth tap leaves Chicken_4 empty.
                Assert.Equal(0, run.Get<Chicken>("Chicken_4").state);
                run.Do("wait 7");
                Assert.Equal(2, run.Get<Chicken>("Chicken_3").state);
                run.Do("wait 1.2");
                Assert.Equal(1, run.Get<Chicken>("Chicken_1").state);
                Assert.Equal(1, run.Get<Chicken>("Chicken_2").state);
                // At 8.2 s, Chicken_1 and Chicken_2 fill the two ready places, and Chicken_3,
                // grilled too, stays on the grill.
                Assert.Equal(2, run.Get<Chicken>("Chicken_3").state);
                Assert.Equal("chickenSp_0", run.Get<SpriteRenderer>("Chicken_1").sprite.name);

                // A served chicken makes room for the one waiting on the grill.
                run.Until(() => run.Order(1).Length > 0, 10f);
                Assert.Equal(new[] { "Chicken_0" }, run.Order(1));
                run.Do("drag Chicken_1 Buyer_1", "tap Money_1", "wait 0.1");
                Assert.Empty(run.Order(1));
                Assert.Equal(0, run.Get<Chicken>("Chicken_1").state);
                // Serving Chicken_1 empties its place (0) and moves Chicken_3 from the grill to
                // ready (1); the coin adds 10 to the new run's 0.
                Assert.Equal(1, run.Get<Chicken>("Chicken_3").state);
                Assert.Equal("10", run.Get<Text>("Canvas/MoneyStage").text);

                // A customer who has had the chicken it ordered doesn't take another.
                int other = run.WaitingFor("Chicken", 20f);
                run.Do("drag Chicken_2 Buyer_" + other);
                string[] order = run.Order(other);
                Assert.NotEmpty(order);
                // The chicken was taken: it is gone from the second customer's still-unfinished
                // order.
                Assert.DoesNotContain("Chicken_0", order);
                var chicken = run.Get<Chicken>("Chicken_3");
                Vector3 place = chicken.transform.position;
                run.Do("drag Chicken_3 Buyer_" + other);
                Assert.Equal(1, chicken.state);
                // A second chicken for the same customer is refused: it stays ready, returns to
                // where it was, and the order is unchanged.
                Assert.Equal(place, chicken.transform.position);
                Assert.Equal(order, run.Order(other));
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void AGlassOfWaterGivesACustomerMorePatienceThenTheFlaskWaitsOutItsCooldown()
        {
            using (var run = new GameRun())
            {
                // Patience is topped up to its start at most: the customer has waited a while.
                run.Player(SomtumPlay.Record(18)).Play(17).Until(() => run.Order(1).Length > 0, 20f);
                // Eight seconds of waiting put patience well below its start, so a top-up is not
                // cut off at the start value.
                run.Do("wait 8");
                var buyer = run.Get<BuyerSomtum>("Buyer_1");
                float patience = buyer.delayTimeWait;
                run.Do("drag FlaskWater 0,8");
                // The assertions count 0.4 s of patience for each drag; a drop on no customer
                // costs only that and leaves no glass.
                Assert.Equal(patience - 0.4f, buyer.delayTimeWait, 2);
                Assert.Null(run.Find("GlassWater(Clone)"));

                run.Do("drag FlaskWater Buyer_1");
                Assert.Equal(patience - 0.8f + CoreGameManager.waterPlusTime, buyer.delayTimeWait, 2);
                run.Do("drag FlaskWater Buyer_1");
                // The third drag follows at once and adds nothing, as the flask is still cooling
                // down.
                Assert.Equal(patience - 1.2f + CoreGameManager.waterPlusTime, buyer.delayTimeWait, 2);
                run.Do("wait 10", "drag FlaskWater Buyer_1");
                // After 10 s more the flask gives water again: four drags and the wait cost 4 ×
                // 0.4 + 10 = 11.6, against two top-ups.
                Assert.Equal(patience - 11.6f + 2 * CoreGameManager.waterPlusTime, buyer.delayTimeWait, 2);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void LaabIsCookedAndServedBurntPorkCosts15InTheBinAndAnEmptyGasTankRefillsFor50()
        {
            using (var run = new GameRun())
            {
                PlayerPrefs.SetInt("SomtumHomeless", 1);
                PlayerPrefs.SetInt("FirstTimeGasLaabSomtum", 1);
                // With timeToCookGasInSomtum at 1, the tank holds one cooking, and it reads 0
                // after the laab.
                PlayerPrefs.SetInt("timeToCookGasInSomtum", 1);
                run.Player(SomtumPlay.Record(21)).Play(20).Do("tap PanelGameStart", "tap LogicPorkLab");
                var gas = run.Get<GasLabLogic>("GasLab");
                Assert.Equal("PorkRaw", run.Get<SpriteRenderer>("GasLab/PorkCook").sprite.name);
                // 11.1 s after the tap, the raw pork shows cooked.
                run.Do("wait 11.1");
                Assert.Equal("PorkCooked", run.Get<SpriteRenderer>("GasLab/PorkCook").sprite.name);
                run.Do("tap GasLab", "tap PukLab", "tap PotLapCook", "wait 13.1", "tap LogicLabTray", "tap PotLapCook");
                Assert.Equal(1, run.Get<BowlLaab>("BowlLaab(Clone)").haveLaab);
                Assert.Equal(new[] { "Laab_0" }, run.Order(1));
                run.Do("drag BowlLaab(Clone) Buyer_1", "tap Money_1", "wait 0.1");
                Assert.Empty(run.Order(1));
                Assert.Null(run.Find("BowlLaab(Clone)"));
                Assert.Equal(1, GameRun.Pref("noSaleLaab"));
                // The laab coin pays 25, and noSaleLaab counts the sale.
                Assert.Equal("25", run.Get<Text>("Canvas/MoneyStage").text);

                Assert.Equal(0, gas.timeToCook);
                run.Do("tap LogicPorkLab", "tap GasLab");
                Assert.False(gas.cooking);
                // With the tank empty the gas does not cook, and the tap takes 50 (25 - 50 = -25);
                // after 7.1 s, timeToCook reads 10.
                Assert.Equal("-25", run.Get<Text>("Canvas/MoneyStage").text);
                run.Do("wait 7.1");
                Assert.Equal(10, gas.timeToCook);

                run.Do("tap LogicPorkLab", "wait 21.1");
                Assert.Equal("PorkBurnt", run.Get<SpriteRenderer>("GasLab/PorkCook").sprite.name);
                run.Do("drag GasLab Bin", "wait 0.1");
                // Pork left 21.1 s burns; binning it costs 15 more (-25 - 15 = -40) and resets
                // stageCook to 0.
                Assert.Equal("-40", run.Get<Text>("Canvas/MoneyStage").text);
                Assert.Equal(0, gas.stageCook);
                Assert.Empty(Runtime.Errors);
            }
        }

        /// <summary>The patience a customer loses in 2 s of rain on level 11, with the umbrella level given.</summary>
        static float RainDrain(int umbrella)
        {
            using (var run = new GameRun())
            {
                // The way to level 11 goes through ToSelect rather than Play, so the season panel
                // can be handled here.
                run.Player(SomtumPlay.Record(12, "UmbellaLevelSomtum=" + umbrella)).ToSelect().Do("press Level_11");
                // The season panel's Play is pressed only for umbrella levels below 3.
                if (umbrella < 3) run.Do("press PanelSeason/Play");
                run.Do("wait 1").Until(() => run.Order(1).Length > 0, 20f);
                Assert.Equal(11, run.Get<CoreGameManager>("CounterCoreGame").level);
                // The rain particles must be playing on level 11 for the loss to count as rain's.
                Assert.True(run.Get<ParticleSystem>("Canvas/Rain").isPlaying);
                float patience = run.Get<BuyerSomtum>("Buyer_1").delayTimeWait;
                run.Do("wait 2");
                Assert.Empty(Runtime.Errors);
                // Patience before the 2 s wait minus patience after it.
                return patience - run.Get<BuyerSomtum>("Buyer_1").delayTimeWait;
            }
        }

        [Fact]
        public void RainDrainsPatienceFasterTheLowerTheUmbrella()
        {
            // Two seconds alone cost 2; rain adds 1 at umbrella 0, 0.6 at umbrella 1 and nothing
            // at umbrella 3.
            Assert.Equal(3f, RainDrain(0), 2);
            Assert.Equal(2.6f, RainDrain(1), 2);
            Assert.Equal(2f, RainDrain(3), 2);
        }

        [Fact]
        public void AHomelessCustomerTakesAnyFoodAsAGiftAndPaysExpAndGold()
        {
            using (var run = new GameRun())
            {
                // Tapping Chicken_1 at the start gets a chicken grilling before the homeless
                // customer sits down.
                run.Player(SomtumPlay.Record(9, "Xp=0")).Play(8).Do("tap Chicken_1").Until(() => run.Order(1).Length > 0, 20f);
                Assert.Equal(new[] { "Gift_0", "Gift_1" }, run.Order(1));
                run.Do("drag StickRiceCup Buyer_1");
                // Sticky rice, never ordered, still fills a gift slot, leaving Gift_1.
                Assert.Equal(new[] { "Gift_1" }, run.Order(1));
                run.Until(() => run.Get<Chicken>("Chicken_1").state == 1, 15f);
                run.Do("drag Chicken_1 Buyer_1");
                Assert.Empty(run.Order(1));
                Assert.Equal("Gift", run.Get<SpriteRenderer>("Money_1/Coin").sprite.name);
                // The coin of a homeless customer shows the gift sprite, and noServeHomeless
                // counts the one served.
                Assert.Equal(1, GameRun.Pref("noServeHomeless"));
                // A second tap while the gold shows pays nothing more.
                run.Do("tap Money_1", "wait 0.1", "tap Money_1", "wait 0.1");
                Assert.Equal(1, CoreGameManager.goldTotalInStage);
                // The tap gives 1 gold and 10 Exp on top of the record's Xp of 0, and no stage
                // money.
                Assert.Equal(10, GameRun.Pref("Exp"));
                Assert.Equal("0", run.Get<Text>("Canvas/MoneyStage").text);
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
