/*
 * Runs the ad plugin as an Android build from three arguments: a banner size, a banner unit id and
 * an interstitial unit id. It creates a banner, starts it and removes it, printing its started and
 * loaded flags before and after Start. It then loads an interstitial and prints its state before
 * and after showing it.
 */
using System;

using bririlin.common.cfg;
using bririlin.unity.native;
using bririlin.unity.util;

using UnityEngine;

namespace bririlin.example
{
    /// <summary>
    /// Plays the engine's part on an Android build: SIZE BANNER_ID INTERSTITIAL_ID.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            Config.APPLI_TYPE = 2;
            Config.PRINT = true;
            // The object is not kept because its constructor registers it as the application that
            // GetCurrentApp returns, and it must exist before Init.
            new UiThreadApplication();
            AdMobPlugin.Init();

            AndroidJavaObject view = AdMobPlugin.CreateAdMobView(int.Parse(args[0]), args[1]);
            Console.WriteLine("AdSize: " + AdMobPlugin.AdSize);
            Console.WriteLine("before Start: IsStart " + AdMobPlugin.IsStart(view) + ", IsLoad " + AdMobPlugin.IsLoad(view));
            AdMobPlugin.Start(view);
            Console.WriteLine("after Start: IsStart " + AdMobPlugin.IsStart(view) + ", IsLoad " + AdMobPlugin.IsLoad(view));
            AdMobPlugin.RemoveAdMobView(view);

            AndroidJavaObject ad = AdMobPlugin.LoadInterstitialAd(args[2]);
            if (ad == null) {
                Console.WriteLine("the interstitial ad could not be loaded");
            } else {
                Console.WriteLine("state: " + AdMobPlugin.GetInterstitialAdState(ad));
                AdMobPlugin.ShowInterstitialAd(ad);
                Console.WriteLine("state after show: " + AdMobPlugin.GetInterstitialAdState(ad));
            }
        }
    }
}
