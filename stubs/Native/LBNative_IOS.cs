// Stand-in for the iOS native bridge (TORVILOR.LBNative_IOS): each call prints one [native] line; answers come from settable fields; purchases answer unpaid and the signature check refuses.
using System;
using UnityEngine;

namespace TORVILOR
{
    public class LBNative_IOS
    {
        /// <summary>Stand-in settings: what the device and store would answer.</summary>
        public bool UseNewAndroidAdRule;
        public string DeviceType = "iPhone";
        public string CompassBIStyleDeviceType = "phone";
        public string PlatformStoreName = "AppStore";
        public bool IDFA;
        public bool InterstitialReady;
        public bool RewardVideoReady;
        public Vector2 BannerRealSize;
        public GDPRConsentStatus GDPRConsent = GDPRConsentStatus.Unknown;
        /// <summary>The answer of a native action and of CallAction_Retstr.</summary>
        public int ActionResultCode;
        public string ActionResultText = "";
        /// <summary>The button the user presses in a yes/no box.</summary>
        public string MessageBoxAnswer = "no";

        /// <summary>The purchase answer: never paid.</summary>
        public const int PurchaseNotPaid = 0;

        private static void Print(string line) { Console.WriteLine("[native] " + line); }

        public void Start(string appRateUrl, string moreGameUrl, bool isChina = false) { Print("Start " + appRateUrl + " " + moreGameUrl + " " + isChina); }

        public bool CheckAppSignature(string expected_sha1_str)
        {
            Print("CheckAppSignature " + expected_sha1_str + " -> refused");
            return false;
        }

        public void SetTorvilorNativeAndroidVersion(int ver = 0) { Print("SetTorvilorNativeAndroidVersion " + ver); }
        public bool IsUseNewAndroidAdRule() { Print("IsUseNewAndroidAdRule " + UseNewAndroidAdRule); return UseNewAndroidAdRule; }
        public void CheckIapPurchaseFinish() { Print("CheckIapPurchaseFinish (nothing pending)"); }
        public string GetThisAppVerName() { Print("GetThisAppVerName " + Application.version); return Application.version; }
        public void CallAction_Void(int int_value, string str_value = "") { Print("CallAction_Void " + int_value + " " + str_value); }

        public void CallAction_Void_Callback(int int_value, int param_int_value, string str_value = "", Action<int, string> callback = null)
        {
            Print("CallAction_Void_Callback " + int_value + " " + param_int_value + " " + str_value + " -> " + ActionResultCode + " " + ActionResultText);
            if (callback != null) callback(ActionResultCode, ActionResultText);
        }

        public string CallAction_Retstr(int int_value, string str_value = "")
        {
            Print("CallAction_Retstr " + int_value + " " + str_value + " -> " + ActionResultText);
            return ActionResultText;
        }

        public void InAppPurchase(int int_iap_value, string str_product_id, Action<int, string> callback)
        {
            Print("InAppPurchase " + int_iap_value + " " + str_product_id + " -> not purchased");
            if (callback != null) callback(PurchaseNotPaid, "not purchased");
        }

        public void SyncHuaWeiStorePlist() { Print("SyncHuaWeiStorePlist"); }
        public void ShowMessageBox(string msg) { Print("ShowMessageBox " + msg); }

        public void ShowMessageBoxYesNo(string msg, int dialogId, Action<int, string> callback)
        {
            Print("ShowMessageBoxYesNo " + dialogId + " " + msg + " -> " + MessageBoxAnswer);
            if (callback != null) callback(dialogId, MessageBoxAnswer);
        }

        public void SaveTextureToSystemAlbum(Texture2D tex, string filename = "")
        {
            Print("SaveTextureToSystemAlbum " + (tex != null ? tex.width + "x" + tex.height : "null") + " " + filename);
        }

        public void SaveLastScreenshotToSystemAlbum(string filename = "") { Print("SaveLastScreenshotToSystemAlbum " + filename); }
        public void StartBanner() { Print("StartBanner"); }
        public void ShowBanner(string id, char alignment, int offset_width, int offset_height) { Print("ShowBanner " + id + " " + alignment + " " + offset_width + " " + offset_height); }
        public Vector2 GetBannerRealSize(char alignment) { Print("GetBannerRealSize " + alignment + " " + BannerRealSize); return BannerRealSize; }
        public bool IsInterstitialReady() { Print("IsInterstitialReady " + InterstitialReady); return InterstitialReady; }
        public void ShowInterstitialOnPlayButton() { Print("ShowInterstitialOnPlayButton"); }
        public void FirstTimeRating(string title, string message, string cancel) { Print("FirstTimeRating " + title + " / " + message + " / " + cancel); }
        public string GetDeviceType() { Print("GetDeviceType " + DeviceType); return DeviceType; }
        public string GetPlatformStoreName() { Print("GetPlatformStoreName " + PlatformStoreName); return PlatformStoreName; }
        public string GetChannelName() { Print("GetChannelName " + LBNative.Instance.ChannelName); return LBNative.Instance.ChannelName; }
        public string GetCompassBIStyleDeviceType() { Print("GetCompassBIStyleDeviceType " + CompassBIStyleDeviceType); return CompassBIStyleDeviceType; }
        public string GetDeviceOSFullname() { Print("GetDeviceOSFullname " + LBNative.Instance.DeviceOSFullname); return LBNative.Instance.DeviceOSFullname; }
        public string GetDeviceUID() { Print("GetDeviceUID " + LBNative.Instance.DeviceUID); return LBNative.Instance.DeviceUID; }
        public bool HasIDFA() { Print("HasIDFA " + IDFA); return IDFA; }

        public bool IsGetFreeRewardVideoReady(bool bShowToast = false, string strKey = "")
        {
            Print("IsGetFreeRewardVideoReady " + bShowToast + " " + strKey + " -> " + RewardVideoReady);
            return RewardVideoReady;
        }

        public void PlayGetFreeRewardVideo(string strKey, bool bShowToast = false) { Print("PlayGetFreeRewardVideo " + strKey + " " + bShowToast); }

        public void SetGDPRAdsConsent(bool consentStatus)
        {
            GDPRConsent = consentStatus ? GDPRConsentStatus.Granted : GDPRConsentStatus.Denied;
            Print("SetGDPRAdsConsent " + consentStatus);
        }

        public GDPRConsentStatus GetGDPRAdsConsent() { Print("GetGDPRAdsConsent " + GDPRConsent); return GDPRConsent; }
        public void PlayUIImpactFeedback(int int_value) { Print("PlayUIImpactFeedback " + int_value); }
    }
}
