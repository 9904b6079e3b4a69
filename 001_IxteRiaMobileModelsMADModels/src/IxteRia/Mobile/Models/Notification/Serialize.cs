/*
 * Extension that serializes a PartyInteraction list with the shared Converter settings; the name
 * is fully qualified so it does not resolve to Newtonsoft's own JsonSerializer.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.Notification
{
    public static class Serialize
    {
        public static string ToJson(this List<PartyInteraction> self) => JsonConvert.SerializeObject(self, IxteRia.Mobile.Models.JsonSerializer.Converter.Settings);
    }
}
