/*
 * Exposes a native Android banner ad view and interstitial ads to Unity through static wrappers.
 * Each wrapper runs its Java call inside app_.RunOnUiThread and returns whatever the lambda
 * returns. Init must run first, because it stores the current app that every wrapper uses to reach
 * the UI thread. Native calls happen only when APPLI_TYPE is 2 and the build is not the editor;
 * otherwise the wrappers return null, false or -1, or do nothing. Callers keep the
 * AndroidJavaObject handles that the Create and Load methods return and pass them back to the
 * other methods.
 */
using System;

using UnityEngine;

using bririlin.unity.ui;
using bririlin.common.cfg;
using bririlin.common.util;
using bririlin.unity.util;


namespace bririlin.unity.native
{
    public class AdMobPlugin
    {
        #region --- Static ---

        static IApplication app_ = null;

        static AndroidJavaClass AdMobView = null;

        static AndroidJavaClass Interstitial = null;

        /// <summary>
        /// Stores the size from the latest CreateAdMobView call; it is set inside the UI-thread
        /// lambda before the platform check, so it is also written in the editor.
        /// </summary>
        internal static int AdSize = 0;

        internal static bool weakOmit_ = false;

        public static void SetWeakOmit(bool flag) {
            weakOmit_ = flag;
        }
        

        /// <summary>
        /// Binds the two Java classes only on the native Android path; elsewhere they stay null and
        /// the guarded wrappers never use them.
        /// </summary>
        public static void Init()
        {
            app_ = IApplication.GetCurrentApp();
            if (Config.APPLI_TYPE == 2 && !Config.UNITY_EDITOR) {
                AdMobView   = new AndroidJavaClass("bririlin.android.plugin.ad.AdMobView");
                Interstitial = new AndroidJavaClass("bririlin.android.plugin.ad.Interstitial");
            }
        }

        #endregion

    
        #region --- AdMobView ---

        public static AndroidJavaObject CreateAdMobView(int adSize, string adUnitId)
        {
            if (Config.PRINT)
                Log.Info("AdMobPlugin CreateAdMobView(" + adUnitId + ")");
            // RunOnUiThread returns an object, so the result is cast back to a handle; on the
            // non-Android path it is null.
            return (AndroidJavaObject)app_.RunOnUiThread(()=>{
                AdSize = adSize;
                if (Config.APPLI_TYPE == 2 && !Config.UNITY_EDITOR) {
                    return AdMobView.CallStatic<AndroidJavaObject>(
                        "createAdMobView", adSize,
                        adUnitId, Config.FULLSCREEN);
                } else {
                    return null;
                }
            }, true);
        }

        public static void RemoveAdMobView(AndroidJavaObject obj)
        {
            app_.RunOnUiThread(()=>{
                if (Config.APPLI_TYPE == 2 && !Config.UNITY_EDITOR) {
                    // The Java view is removed by a static call that takes no handle, and only
                    // then is the Java proxy released.
                    AdMobView.CallStatic("removeAdMobView");
                    if (obj != null) {
                        obj.Dispose();
                    }
                    // This clears only the lambda's captured parameter; the caller's reference
                    // still points to the disposed proxy.
                    obj = null;
                }
            }, true);
        }

        public static void Start(AndroidJavaObject obj)
        {
            app_.RunOnUiThread(()=>{
                if (Config.APPLI_TYPE == 2 && !Config.UNITY_EDITOR) {
                    obj.Call("start");
                }
            }, true);
        }

        public static bool IsStart(AndroidJavaObject obj)
        {
            // On the UI thread the check runs directly instead of being routed through
            // RunOnUiThread.
            if (app_.CheckUiThread()) {
                return _isStart(obj);
            } else {
                return (bool)app_.RunOnUiThread(()=>{
                    return _isStart(obj);
                }, true);
            }
        }

        private static bool _isStart(AndroidJavaObject obj)
        {
            if (Config.APPLI_TYPE == 2 && !Config.UNITY_EDITOR) {
                return obj.Call<bool>("isStart");
            }
            else {
                // Outside native Android a banner always reports as not started.
                return false;
            }
        }

        public static bool IsLoad(AndroidJavaObject obj)
        {
            // Uses the same rule as IsStart: it calls directly on the UI thread and routes the
            // call there otherwise.
            if (app_.CheckUiThread()) {
                return _isLoad(obj);
            } else {
                return (bool)app_.RunOnUiThread(()=>{
                    return _isLoad(obj);
                }, true);
            }
        }

        private static bool _isLoad(AndroidJavaObject obj)
        {
            if (Config.APPLI_TYPE == 2 && !Config.UNITY_EDITOR) {
                return obj.Call<bool>("isLoad");
            }
            else {
                return false;
            }
        }
        #endregion


        #region --- Interstitial ---

        /**
         * <summary>
         * 오버로드 데이터를로드합니다.</summary>
         *
         * <param name="adUnitId">기준 ID.</param>
         *
         * <returns>오버로드 데이터. 실패한 경우는 null.</returns>
         */
        internal static AndroidJavaObject LoadInterstitialAd(string adUnitId)
        {
            if (Config.APPLI_TYPE == 2 && !Config.UNITY_EDITOR) {
                return (AndroidJavaObject)app_.RunOnUiThread(()=>{
                    // Any exception from the Java side becomes null, so the caller gets the same
                    // result for a failed load as for a non-Android build.
                    try {
                        return Interstitial.CallStatic<AndroidJavaObject>("startInterstitialAd", adUnitId);
                    }
                    catch (Exception) {
                        return null;
                    }
                }, true);
            }
            else {
                return null;
            }
        }

        /** 
         * <summary>
         * 오버로드 데이터를 상태를 리턴합니다.</summary>
         *
         * <param name="obj">화상 데이터 {@link #LoadInterstitialAd LoadInterstitialAd(String)}
         * 에 돌아와 개체입니다.</param>
         */
        internal static int GetInterstitialAdState(AndroidJavaObject obj)
        {
            if (Config.APPLI_TYPE == 2 && !Config.UNITY_EDITOR) {
                return (int)app_.RunOnUiThread(()=>{
                    return obj.Call<int>("getState");
                }, true);
            }
            else {
                // -1 is returned when there is no native plugin; the other values come from the
                // Java getState method.
                return -1;
            }                
        }

        /** 
         * <summary>
         * 오버로드 보기.</summary>
         *
         * <param name="obj">화상 데이터 {@link #LoadInterstitialAd LoadInterstitialAd(String)}
         * 에 돌아와 개체입니다.</param>
         */
        internal static void ShowInterstitialAd(AndroidJavaObject obj)
        {
            if (Config.APPLI_TYPE == 2 && !Config.UNITY_EDITOR) {
                // Does nothing outside native Android.
                app_.RunOnUiThread(()=>{
                    obj.Call("show");
                }, true);
            }
        }
        #endregion
    }
}
