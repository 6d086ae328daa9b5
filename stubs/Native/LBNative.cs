// Stand-in for the phone's native layer (TORVILOR.LBNative): device values are settable; device effects print one [native] line.
using System;
using UnityEngine;

namespace TORVILOR
{
    public partial class LBNative
    {
        public delegate void MoreGameButtonClickedCallbackDelegate();
        public delegate void ShareResultCallbackDelegate(bool p0, string p1);
        public delegate void RewardVideoCallbackDelegate(string p0, int p1);

        private static LBNative _instance;
        public static LBNative Instance { get { return _instance ?? (_instance = new LBNative()); } }

        /// <summary>Stand-in settings: what the device and store would answer.</summary>
        public string ChannelName = "GOOGLE_PLAY";
        public string DeviceUID = "stand-in-device-0001";
        public string DeviceOSFullname = "Android OS 13 / API-33";

        public event Action OnBannerShow;
        public event Action OnBannerHide;
        public event Action onInterstitialStart;
        public event Action onInterstitialStop;
        public event Action OnMoreGameShow;
        public event Action OnMoreGameHide;

        private static void Print(string line) { Console.WriteLine("[native] " + line); }

        public string GetChannelName() { return ChannelName; }
        public string GetDeviceUID() { return DeviceUID; }
        public string GetDeviceOSFullname() { return DeviceOSFullname; }

        public void OpenURL(string url, bool inApp = false) { Print("OpenURL " + url + (inApp ? " (in app)" : "")); }
        public void CallAction_Void(int action, string value) { Print("CallAction_Void " + action + " " + value); }
        public void PromptForRating(string title, string message, string url) { Print("PromptForRating " + url); }
        public void ShowAwardDialog(string appId, string url) { Print("ShowAwardDialog " + appId + " " + url); }
        public void ShowMoreGameDialog(string title, string url) { Print("ShowMoreGameDialog"); }
        public void ReportMoreGameShow(string type) { Print("ReportMoreGameShow " + type); }
        public void ReportMoreGameClick(string type) { Print("ReportMoreGameClick " + type); }
    }
}
