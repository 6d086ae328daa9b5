// Stand-in for SimpleJson: SerializeObject / DeserializeObject hand on to System.Text.Json (public fields included).
using System.Text.Json;

namespace SimpleJson
{
    public static class SimpleJson
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string SerializeObject(object json)
        {
            return JsonSerializer.Serialize(json, json == null ? typeof(object) : json.GetType(), options);
        }

        public static T DeserializeObject<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }
}
