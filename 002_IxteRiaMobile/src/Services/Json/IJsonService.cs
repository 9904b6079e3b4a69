/*
 * Wraps Newtonsoft.Json so that each serialize or deserialize call passes its own
 * JsonSerializerSettings.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Services.Json
{
    public interface IJsonService
    {
        T Deserialize<T>(string json, JsonSerializerSettings serializerSettings);
        string Serialize<T>(T content, JsonSerializerSettings serializerSettings);
    }
}
