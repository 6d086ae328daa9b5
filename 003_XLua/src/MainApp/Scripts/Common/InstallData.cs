namespace MainApp.Scripts.Common
{
    /// <summary>
    /// The install log sent once at start: which app, device and configuration was installed.
    /// </summary>
    public class InstallData
    {
        public string bundleId;
        public string platform;
        public string channel;
        public string deviceCode;
        public string language;
        public string os;
        public string deviceType;
        public string appVersion;
        public string configVersion;
    }
}
