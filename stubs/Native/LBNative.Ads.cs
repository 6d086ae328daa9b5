// Stand-in for the native layer's ad messages (TORVILOR.LBNative): Native_Callback raises the event of the message's LBMessageType.
using System;
using MoreGame;
using UnityEngine;

namespace TORVILOR
{
    public partial class LBNative
    {
        /// <summary>A reset scene gets a fresh native layer: default values, no listeners.</summary>
        static LBNative()
        {
            Engine.Cleared += () => _instance = null;
        }

        /// <summary>A native message "id#$#source#$#type", type being the int of an LBMessageType.</summary>
        public void Native_Callback(string message)
        {
            Print("Native_Callback " + message);
            var parts = message.Split(new[] { "#$#" }, StringSplitOptions.None);
            Action handler = null;
            switch ((LBMessageType)int.Parse(parts[2]))
            {
                case LBMessageType.TYPE_BANNER_SHOW: handler = OnBannerShow; break;
                case LBMessageType.TYPE_BANNER_HIDE: handler = OnBannerHide; break;
                case LBMessageType.TYPE_INITERSTITIAL_SHOW: handler = onInterstitialStart; break;
                case LBMessageType.TYPE_INITERSTITIAL_CLOSE: handler = onInterstitialStop; break;
                case LBMessageType.TYPE_MOREGAME_SHOW: handler = OnMoreGameShow; break;
                case LBMessageType.TYPE_MOREGAME_HIDE: handler = OnMoreGameHide; break;
            }
            if (handler != null) handler();
        }
    }
}
