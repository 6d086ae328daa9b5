// Stand-in for Crystal's SafeArea: the notch test against the engine stand-in's settable Screen.safeArea.
using UnityEngine;

namespace Crystal
{
    public class SafeArea : MonoBehaviour
    {
        /// <summary>True when the safe area is smaller than the screen.</summary>
        public static bool IsNotchScreen()
        {
            var area = Screen.safeArea;
            return area.width < Screen.width || area.height < Screen.height;
        }
    }
}
