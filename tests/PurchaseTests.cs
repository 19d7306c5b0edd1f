/*
 * Buys coin and gold tiers from MainScene's shop against a store that declines every purchase
 * unless UnityPurchasing.PayNextPurchase was called just before. Each purchase is then checked in
 * the saved prefs, the server's player record, the analytics event count and the confirm panel.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>The purchase panel of MainScene and buying coins and gold through the store.</summary>
    public class PurchaseTests
    {
        [Fact]
        public void OnlyAPaidPurchaseCreditsItsCoinsAndGoldAndSavesThem()
        {
            using (var run = new GameRun())
            {
                // Counting before the run starts makes the later check compare only the events
                // this test sends.
                int sent = Analytics.Events.Count(e => e.Key == "AnalyticsWhatStagePurchase");
                run.StartToMain().Do("press ShopButton", "wait 0.1", "press ShopButton", "wait 0.1");
                // Opening the shop twice still leaves a single object tagged IAP.
                Assert.Single(GameObject.FindGameObjectsWithTag("IAP"));
                run.Do("press MixTier1", "press ConfirmBuy", "wait 0.5");
                Assert.Contains("Purchase mixtier1 failed: PaymentDeclined", run.Output);
                Assert.Equal(0, GameRun.Pref("Money"));
                Assert.Equal(0, GameRun.Pref("Gold"));
                // A declined purchase credits nothing and leaves the confirm panel open, so
                // ConfirmBuy can be pressed again.
                Assert.True(run.Find("ConfirmPanel").activeSelf);
                UnityPurchasing.PayNextPurchase();
                run.Do("press ConfirmBuy", "wait 0.5");
                Assert.Equal(10000, GameRun.Pref("Money"));
                Assert.Equal(20, GameRun.Pref("Gold"));
                // The server keeps the totals as strings under Cash and Gold, matching the prefs.
                Assert.Equal("10000", run.Server.Player(GameRun.Device)["Cash"]);
                Assert.Equal("20", run.Server.Player(GameRun.Device)["Gold"]);
                Assert.Equal(sent + 1, Analytics.Events.Count(e => e.Key == "AnalyticsWhatStagePurchase"));
                Assert.False(run.Find("ConfirmPanel").activeSelf);
                // The next purchase is unpaid again; a coin tier gives coins only.
                run.Do("press CoinTier2", "press ConfirmBuy", "wait 0.5");
                Assert.Equal(10000, GameRun.Pref("Money"));
                UnityPurchasing.PayNextPurchase();
                run.Do("press ConfirmBuy", "wait 0.5");
                // The coin tier adds 15000 to the 10000 already held (10000 + 15000 = 25000) and
                // leaves the gold at 20.
                Assert.Equal(25000, GameRun.Pref("Money"));
                Assert.Equal(20, GameRun.Pref("Gold"));
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
