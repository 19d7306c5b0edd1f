/*
 * Presses MainScene's social buttons and checks what each one leaves behind. That is the Facebook
 * status text, the last URL in Application.OpenedUrls, the RateUs pref and the entries recorded in
 * SocialSharing.Shared. Each test starts its own GameRun.
 */
using System.Linq;
using IndigoBunting.SocialSharing;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>MainScene's Facebook, Twitter, rate-us and sharing buttons.</summary>
    public class SocialTests
    {
        [Fact]
        public void FacebookLoginShareAndInviteShowWhatCameBack()
        {
            using (var run = new GameRun())
            {
                run.StartToMain();
                Text status = run.Get<Text>("FacebookStatus");
                // The status starts as a login prompt. With no account present, each Facebook
                // button replaces it with the failure that came back.
                Assert.Equal("Please login to continue.", status.text);
                run.Do("press FacebookLogin");
                Assert.Equal("No Facebook account on this device", status.text);
                run.Do("press FacebookShare");
                Assert.Equal("Error on share!", status.text);
                run.Do("press FacebookInvite");
                Assert.Equal("Error on Invite!", status.text);
                Assert.Contains("Facebook: AppInvite", run.Output);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void TwitterOpensTheTweetWithTheGamesText()
        {
            using (var run = new GameRun())
            {
                run.StartToMain().Do("press TwitterButton");
                // The tweet text is URL-encoded: "%21" is "!", "%0A%0A" is two line breaks, and
                // "%3A%2F%2F" is the "://" of the store link that follows.
                Assert.StartsWith("http://twitter.com/intent/tweet?text=Check+this+amazing+game%21%0A%0Ahttps%3A%2F%2Fplay.google.com", Application.OpenedUrls.Last());
            }
        }

        [Fact]
        public void RateItNowSavesRateUsAndOpensTheStoreAndNotNowOnlyCloses()
        {
            using (var run = new GameRun())
            {
                run.StartToMain().Do("press RateUsButton", "press NotNow");
                Assert.False(run.Find("RateusPanel").activeSelf);
                // Declining leaves RateUs at 0; only RateItNow saves 1, opens the Play Store page
                // and closes the panel.
                Assert.Equal(0, GameRun.Pref("RateUs"));
                run.Do("press RateUsButton");
                Assert.Equal("Enjoying the game? Please rate us!", run.Get<Text>("RateusPanel/Text").text);
                run.Do("press RateItNow");
                Assert.Equal(1, GameRun.Pref("RateUs"));
                Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.OpenedUrls.Last());
                Assert.False(run.Find("RateusPanel").activeSelf);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void ShareSendsAScreenshotAndThePictureWithTheText()
        {
            using (var run = new GameRun())
            {
                // SocialSharing.Shared keeps entries across runs, so only those after this count
                // belong to this press. One press gives a screenshot, then the texture, each with
                // the same text.
                int shared = SocialSharing.Shared.Count;
                run.StartToMain().Do("press ShareButton");
                Assert.Equal(new[] { "screenshot: Come and cook street food with me!", "texture texture2D: Come and cook street food with me!" }, SocialSharing.Shared.Skip(shared));
            }
        }
    }
}
