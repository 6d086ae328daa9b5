namespace MainApp.Scripts.Common
{
    /// <summary>
    /// The server's answer to the time request: code 200 and the time as text in data.
    /// </summary>
    public class TimeRequest
    {
        public int code;
        public string data;
    }
}
