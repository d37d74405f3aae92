using Xunit;

using bririlin.common.cfg;
using bririlin.unity.util;

namespace bririlin.unity.native.tests
{
    /// <summary>
    /// One class, so that the tests, which share Config and the current application, run one by one.
    /// </summary>
    public class AdMobPluginTests
    {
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
    }
}
