using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.Google
{
    /// <summary>
    /// One suggested place of the autocomplete search.
    /// </summary>
    public class Prediction
    {
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// The address text: the move screen geocodes the selected suggestion's ToString().
        /// </summary>
        public override string ToString() => Description;
    }
}
