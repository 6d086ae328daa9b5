/*
 * Classifies the current screen as a notch phone, a pad or a normal phone, checking for a notch
 * before the aspect ratio.
 */
using Crystal;

namespace Commons
{
    public static class Utils
    {
        public enum ScreenType
        {
            Pad, NormalPhone, NotchPhone
        }

        public static ScreenType GetScreenType()
        {
            if (SafeArea.IsNotchScreen())
            {
                return ScreenType.NotchPhone;
            }
            else
            {
                var maxValue = UnityEngine.Screen.height > UnityEngine.Screen.width ? UnityEngine.Screen.height * 1f / UnityEngine.Screen.width : UnityEngine.Screen.width * 1f / UnityEngine.Screen.height;
                // The ratio is long side over short side, so orientation doesn't matter: 2048x1536
                // gives 1.333, under the threshold, so Pad, while 1920x1080 gives 1.778, so
                // NormalPhone.
                if (maxValue < 1.4333334f)
                {
                    return ScreenType.Pad;
                }
            }

            return ScreenType.NormalPhone;
        }
    }
}
