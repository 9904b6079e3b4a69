/*
 * Wraps Newtonsoft.Json conversion so callers get a fallback value instead of an exception when
 * serializing or deserializing fails.
 */
using Newtonsoft.Json;
using System;

namespace IxteRia.Mobile.Services.Json
{
    public class JsonService : Services.Json.IJsonService
    {
        public T Deserialize<T>(string json, JsonSerializerSettings serializerSettings)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json, serializerSettings);
            }
            catch (Exception exception)
            {
                // Any parse failure yields default(T), so callers see null for reference types and
                // 0 for int.
                return default(T);
            }
        }

        public string Serialize<T>(T content, JsonSerializerSettings serializerSettings)
        {
            try
            {
                // Formatting.None writes compact output without indentation.
                return JsonConvert.SerializeObject(content, Formatting.None,serializerSettings);
            }
            catch (Exception exception)
            {
                // A failed serialization returns an empty string.
                return string.Empty;
            }
        }
    }
}
