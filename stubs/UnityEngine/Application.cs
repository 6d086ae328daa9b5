// Stand-in for UnityEngine's Screen, Debug, Application, SystemInfo, LayerMask and the attributes.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Screen
    {
        private static Rect? m_safeArea;
        public static int width { get; private set; } = 1024;
        public static int height { get; private set; } = 768;
        /// <summary>
        /// Here the size changes at once and the fullscreen argument is ignored, while Unity
        /// applies a resolution switch when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
        /// <summary>Settable here; the full screen until set (and after Engine.Reset).</summary>
        public static Rect safeArea
        {
            get { return m_safeArea ?? new Rect(0, 0, width, height); }
            // Assigning Rect.zero clears the override, so the getter falls back to the whole
            // screen.
            set { m_safeArea = value == Rect.zero ? (Rect?)null : value; }
        }
    }

    public static class Debug
    {
        public static bool isDebugBuild { get; set; }
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("[error] " + message); }
        public static void LogException(Exception exception) { Console.WriteLine("[exception] " + exception); }
    }

    public enum RuntimePlatform { Android = 11 }
    public enum DeviceType { Unknown, Handheld, Console, Desktop }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage { Chinese = 6, English = 10, ChineseSimplified = 40, ChineseTraditional = 41 }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static string version { get; set; } = "1.0.0";
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string dataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Data");
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "unity-persistent");
    }

    public static class SystemInfo
    {
        public static DeviceType deviceType { get; set; } = DeviceType.Handheld;
    }

    public struct LayerMask
    {
        private static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public static string LayerToName(int layer) { return layer >= 0 && layer < names.Length ? names[layer] : ""; }
        /// <summary>
        /// Only the six built-in layer names are known here, so a project's own layer names give
        /// -1, while Unity returns their index.
        /// </summary>
        public static int NameToLayer(string layerName) { return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(names, layerName); }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
}
