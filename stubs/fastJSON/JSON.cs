// Stand-in for fastJSON (mgholam, 2.x): its static JSON API, over System.Text.Json.
using System.Text.Json;
using System.Text.Json.Serialization;

namespace fastJSON
{
    public static class JSON
    {
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            IncludeFields = true,
            PropertyNameCaseInsensitive = true,
            NumberHandling = JsonNumberHandling.AllowReadingFromString,
            Converters = { new JsonStringEnumConverter() },
        };

        /// <summary>
        /// param is ignored here, whereas fastJSON reads its serializer settings from it.
        /// </summary>
        public static string ToJSON(object obj, JSONParameters param)
        {
            return obj == null ? "null" : JsonSerializer.Serialize(obj, obj.GetType(), Options);
        }

        public static T ToObject<T>(string json, JSONParameters param)
        {
            return JsonSerializer.Deserialize<T>(json, Options);
        }
    }
}
