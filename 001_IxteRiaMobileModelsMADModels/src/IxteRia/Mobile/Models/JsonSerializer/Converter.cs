using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IxteRia.Mobile.Models.JsonSerializer
{
    /// <summary>
    /// Shared JSON settings: ISO dates kept as written and enums as their names.
    /// </summary>
    public static class Converter
    {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters = { new IsoDateTimeConverter(), new StringEnumConverter() }
        };
    }
}
