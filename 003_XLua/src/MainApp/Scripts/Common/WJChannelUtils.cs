using TORVILOR;
using UnityEngine;

namespace MainApp.Scripts.Common
{
    /// <summary>
    /// What the store channel the app was built for implies.
    /// </summary>
    public static class WJChannelUtils
    {
        /// <summary>
        /// Chinese on the Chinese channel (TOUTIAO), else the system language.
        /// </summary>
        public static SystemLanguage GetLanguageByChannel()
        {
            if (LBNative.Instance.GetChannelName() == "TOUTIAO")
            {
                return SystemLanguage.Chinese;
            }
            return Application.systemLanguage;
        }

        /// <summary>
        /// The game settings' isForceGetFreeItem flag (off by default).
        /// </summary>
        public static bool IsForceGetFreeItem()
        {
            return SettingReader.ScriptableObject.isForceGetFreeItem;
        }
    }
}
