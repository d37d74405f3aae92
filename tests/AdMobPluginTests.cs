/*
 * Each test sets the build type and creates a new UI-thread application before Init. Off Android,
 * the plugin's calls must return neutral values. On Android, a banner must report started and
 * loaded after Start, and a call made from the UI thread must answer. Start of null must throw to
 * the caller, and an interstitial's state must change when it is shown.
 */
using System;
using System.Threading.Tasks;

using Xunit;

using UnityEngine;

using bririlin.common.cfg;
using bririlin.unity.util;

namespace bririlin.unity.native.tests
{
    /// <summary>
    /// One class, so that the tests, which share Config and the current application, run one by one.
    /// </summary>
    public class AdMobPluginTests
    {
        /// <summary>
        /// Init comes after the new application, so it sees this test's build type and application
        /// and not those of an earlier test.
        /// </summary>
        static UiThreadApplication StartApp(int appliType)
        {
            Config.APPLI_TYPE = appliType;
            UiThreadApplication app = new UiThreadApplication();
            AdMobPlugin.Init();
            return app;
        }

        [Fact]
        public void OffAndroidEveryQueryAnswersItsNeutralValue()
        {
            StartApp(1);
            Assert.Null(AdMobPlugin.CreateAdMobView(3, "banner"));
            Assert.Equal(3, AdMobPlugin.AdSize);
            Assert.False(AdMobPlugin.IsStart(null));
            Assert.False(AdMobPlugin.IsLoad(null));
            Assert.Null(AdMobPlugin.LoadInterstitialAd("interstitial"));
            Assert.Equal(-1, AdMobPlugin.GetInterstitialAdState(null));
        }

        [Fact]
        public void BannerIsStartedAndLoadedAfterStart()
        {
            StartApp(2);
            AndroidJavaObject view = AdMobPlugin.CreateAdMobView(2, "banner");
            Assert.Equal(2, AdMobPlugin.AdSize);
            Assert.False(AdMobPlugin.IsStart(view));
            AdMobPlugin.Start(view);
            Assert.True(AdMobPlugin.IsStart(view));
            Assert.True(AdMobPlugin.IsLoad(view));
            AdMobPlugin.RemoveAdMobView(view);
        }

        [Fact]
        public void IsStartAskedFromTheUiThreadAnswersAtOnce()
        {
            UiThreadApplication app = StartApp(2);
            AndroidJavaObject view = AdMobPlugin.CreateAdMobView(2, "banner");
            AdMobPlugin.Start(view);
            // Task.Run moves the test off the UI thread, and the posted lambda then asks IsStart
            // from the UI thread itself. That thread runs one queued task at a time, so if IsStart
            // waited on that queue it would block on itself. The 5000 ms bound turns such a hang
            // into a failure.
            Task<object> answer = Task.Run(() => app.RunOnUiThread(() => AdMobPlugin.IsStart(view), true));
            Assert.True(answer.Wait(5000));
            Assert.Equal(true, answer.Result);
        }

        [Fact]
        public void StartOfNullThrowsToItsCaller()
        {
            StartApp(2);
            Assert.Throws<NullReferenceException>(() => AdMobPlugin.Start(null));
        }

        [Fact]
        public void InterstitialStateChangesWhenShownAndAnEmptyIdLoadsNull()
        {
            StartApp(2);
            AndroidJavaObject ad = AdMobPlugin.LoadInterstitialAd("interstitial");
            int loaded = AdMobPlugin.GetInterstitialAdState(ad);
            AdMobPlugin.ShowInterstitialAd(ad);
            // The state read before show is the baseline, so the test needs a change and no fixed
            // state number.
            Assert.NotEqual(loaded, AdMobPlugin.GetInterstitialAdState(ad));
            // With an empty unit id the load must give null and must not throw.
            Assert.Null(AdMobPlugin.LoadInterstitialAd(""));
        }
    }
}
