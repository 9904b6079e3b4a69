using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.Google
{
    /// <summary>
    /// Reply of the place autocomplete search.
    /// </summary>
    public class GooglePlaceResponse
    {
        [JsonProperty("predictions")]
        public List<Prediction> Predictions { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
