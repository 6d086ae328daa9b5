/*
 * Coordinates cross-promotion buttons with LBNative ad events and shows cross-promotion
 * interstitials. On the GOOGLE_PLAY channel, InitCallback subscribes to banner, interstitial and
 * more-game show and hide events. Each event updates a flag and calls CheckAdStatus, which counts
 * what is showing. It hides visible MoreGameBigButton objects when more than one thing shows and
 * reactivates them when nothing does. ShowAds chooses between the cross-promotion interstitial
 * panel built by ShowInterstitial and Chartboost.
 */
using DG.Tweening;
using TORVILOR;
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ContainerCoreMain;

namespace MoreGame
{
    public class PromoteUIManager
    {
        #region Callback to toggle all scripts to close and open
        /// <summary>
        /// Big buttons hidden by CheckAdStatus are kept here so they can be reactivated when the
        /// count returns to zero; the list is cleared after reopening.
        /// </summary>
        private static List<MoreGameBigButton> closedScripts = new List<MoreGameBigButton>();

        /// <summary>
        /// On GOOGLE_PLAY, more games may show only when enabled and when nothing counted by
        /// CheckAdStatus is showing; on other channels only the enabled flag matters.
        /// </summary>
        public static bool isMoreGameCanShow { 
            get {
                if(LBNative.Instance.GetChannelName() == "GOOGLE_PLAY")
                {
                    return PromoteManager.Instance.isMoreGameEnabled && showCount <= 0;
                }

                return PromoteManager.Instance.isMoreGameEnabled;
            } 
        }

        private static GameObject interstitialObject;
        public static void ShowAds(WJAdUtils.ChartboostLevel location)
        {
            // Range(0, 4) with ints yields 0 to 3, so about one call in four tries the
            // cross-promotion interstitial first, falling back to Chartboost when it cannot show.
            var randomIndex = UnityEngine.Random.Range(0, 4);
            if (randomIndex == 0)
            {
                //先尝试插屏
                var success = ShowInterstitial();

                if (!success)
                    TORVILOR.WJAdUtils.ShowChartboost(location);
            }
            else
            {
                TORVILOR.WJAdUtils.ShowChartboost(location);
            }
        }

        private static bool isBannerShow;
        private static bool isMoreGameShow;
        private static bool isInterstitialShow;
        private static bool isRewardShow;
        /// <summary>
        /// Number of items showing at the last CheckAdStatus, from 0 to 3; it stays 0 on other
        /// channels because the callbacks are registered only for GOOGLE_PLAY.
        /// </summary>
        private static int showCount;

        public static void InitCallback()
        {
            if(LBNative.Instance.GetChannelName() == "GOOGLE_PLAY")
            {
                // Each handler stores its flag before CheckAdStatus recounts, so the count
                // includes the event that just arrived.
                LBNative.Instance.OnBannerShow += () => {
                    Debug.Log("PROMOTE: OnBannerShow");
                    isBannerShow = true;
                    CheckAdStatus();
                };
                LBNative.Instance.OnBannerHide += () => {
                    Debug.Log("PROMOTE: OnBannerHide");
                    isBannerShow = false;
                    CheckAdStatus();
                };
                LBNative.Instance.onInterstitialStart += () => {
                    Debug.Log("PROMOTE: OnInterstitialStart");
                    isInterstitialShow = true;
                    CheckAdStatus();
                };
                LBNative.Instance.onInterstitialStop += () => {
                    Debug.Log("PROMOTE: OnInterstitialStop");
                    isInterstitialShow = false;
                    CheckAdStatus();
                };
                LBNative.Instance.OnMoreGameShow += () => {
                    Debug.Log("PROMOTE: OnMoreGameShow");
                    isMoreGameShow = true;
                    CheckAdStatus();
                };
                LBNative.Instance.OnMoreGameHide += () => {
                    Debug.Log("PROMOTE: OnMoreGameHide");
                    isMoreGameShow = false;
                    CheckAdStatus();
                };
            }
            
        }

        private static MoreGameBigButton[] moregameScripts;

        private static void CheckMoreGameStatus()
        {
            // FindObjectsOfType skips inactive objects, so buttons already hidden here are not
            // found. The more-game flag set by the events is replaced by whether any big button is
            // fully visible from Camera.main.
            moregameScripts = EmbededMoreGameScript.GetAllVisibleBigMoreGame();

            isMoreGameShow = moregameScripts.IsNotEmpty();
        }

        private static void CheckAdStatus()
        {
            CheckMoreGameStatus();

            // Each bool converts to 0 or 1. A visible big button plus a banner gives 2, which
            // hides the button. Once the banner hides, the hidden button is no longer found, the
            // count drops to 0 and the button is reactivated.
            showCount = Convert.ToInt16(isMoreGameShow) + Convert.ToInt16(isBannerShow) + Convert.ToInt16(isInterstitialShow);

            Debug.Log("PROMOTE: showing count = " + showCount);

            if (showCount > 1)
            {
                foreach (var script in moregameScripts)
                {

                    // Unity's overloaded null check makes destroyed buttons fail here, so they are
                    // skipped.
                    if (script != null && script.gameObject)
                    {
                        Debug.Log("PROMOTE: close " + script.gameObject.name);
                        script.gameObject.SetActive(false);

                        closedScripts.Add(script);
                    }
                }
            }
            else if (showCount <= 0)
            {
                if (closedScripts.IsNotEmpty())
                {
                    foreach (var script in closedScripts)
                    {
                        if (script != null && script.gameObject)
                        {
                            Debug.Log("PROMOTE: open " + script.gameObject.name);
                            script.gameObject.SetActive(true);
                        }
                    }

                    closedScripts.Clear();
                }
            }
        }
        #endregion

        #region 信息流广告
        /// <summary>
        /// 显示插屏广告
        /// </summary>
        public static bool ShowInterstitial()
        {
            // Only one panel may exist at a time; while one is alive this returns false, and
            // ShowAds falls back to Chartboost.
            if (interstitialObject)
            {
                return false;
            }

            if (!PromoteManager.Instance.isInterstitialReady)
            {
                Debug.Log("INTERSTITIAL: failed to show interstitial <--- Not data or cached ready");
                return false;
            }

            var isHorizontal = UnityEngine.Screen.width > UnityEngine.Screen.height;

            var isVideo = PromoteManager.Instance.isIntertitialVideo;
            // Picks the prefab by media type and orientation; for example, a video in landscape
            // loads InterstitialPanelVid_L.
            var path = string.Format("InterstitialPanel{0}_{1}", isVideo ? "Vid" : "Pic", isHorizontal ? "L" : "P");

            interstitialObject = GameObject.Instantiate(Resources.Load<GameObject>(path));
            // The panel survives scene loads, so the check above passes again only after the panel
            // is destroyed.
            GameObject.DontDestroyOnLoad(interstitialObject);

            // Sends LBNative three fields joined by #$#: 0, crosspromote and the
            // TYPE_INITERSTITIAL_SHOW value.
            LBNative.Instance.Native_Callback(String.Format("{0}#$#{1}#$#{2}", "0", "crosspromote", (int)LBMessageType.TYPE_INITERSTITIAL_SHOW));
            if(isVideo)
            {
                var script = interstitialObject.GetComponent<InterstitialVideoPanel>();
                var model = PromoteManager.Instance.GetInterstitialDisplayModel();
                script.SetData(model);
            }
            else
            {
                var script = interstitialObject.GetComponent<InterstitialPicPanel>();
                var model = PromoteManager.Instance.GetInterstitialDisplayModel();

                script.SetData(model);
            }

            // The current interstitial is cleared after its display model has been handed to the
            // panel.
            PromoteManager.Instance.currentInterstitial = null;

            return true;
        }
        #endregion
    }
}
