/*
 * Coordinate pair whose JSON names are "lat" and "lng" through Newtonsoft attributes.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels
{
    public class LatLong
    {
        [JsonProperty(PropertyName ="lat")]
        public double Lat { get; set; }
        /// <summary>
        /// Long maps to "lng", so renaming the property does not change its JSON name.
        /// </summary>
        [JsonProperty(PropertyName = "lng")]
        public double Long { get; set; }
    }
}
