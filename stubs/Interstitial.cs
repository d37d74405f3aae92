// Stand-in for the ad plugin's Java class of this name, reached through UnityEngine's stand-in.
// There is no ad network here: an ad is loaded at once, and an empty unit id is refused as the ad
// service refuses one.
using System;

namespace bririlin.android.plugin.ad
{
    public class Interstitial
    {
        const int LOADED = 0;

        const int SHOWN = 1;

        int state_ = LOADED;

        public static Interstitial startInterstitialAd(string adUnitId)
        {
            if (string.IsNullOrEmpty(adUnitId)) {
                throw new ArgumentException("no ad unit id", nameof(adUnitId));
            }
            return new Interstitial();
        }

        public int getState()
        {
            return state_;
        }

        public void show()
        {
            state_ = SHOWN;
        }
    }
}
