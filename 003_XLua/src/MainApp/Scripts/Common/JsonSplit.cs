using System.Text.Json;

namespace MainApp.Scripts.Common
{
    /// <summary>
    /// JSON text checks.
    /// </summary>
    public static class JsonSplit
    {
        /// <summary>
        /// True when the text parses as a JSON object or array.
        /// </summary>
        public static bool IsJson(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            try
            {
                using (var doc = JsonDocument.Parse(text))
                {
                    var kind = doc.RootElement.ValueKind;
                    return kind == JsonValueKind.Object || kind == JsonValueKind.Array;
                }
            }
            catch (JsonException)
            {
                return false;
            }
        }
    }
}
