// Stand-in for the ad plugin's Java class of this name, reached through UnityEngine's stand-in.
// There is no ad network here: a view that was started and is still shown counts as loaded, with
// a blank ad.
namespace bririlin.android.plugin.ad
{
    public class AdMobView
    {
        static AdMobView shown_ = null;

        bool started_ = false;

        public static AdMobView createAdMobView(int adSize, string adUnitId, bool fullscreen)
        {
            shown_ = new AdMobView();
            return shown_;
        }

        public static void removeAdMobView()
        {
            shown_ = null;
        }

        public void start()
        {
            started_ = true;
        }

        public bool isStart()
        {
            return started_;
        }

        public bool isLoad()
        {
            return started_ && shown_ == this;
        }
    }
}
