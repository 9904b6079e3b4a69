/*
 * Holds a menu reply whose payload key is a bare array, read straight into MenuItems. Each
 * MenuItem carries an order, a protection state, a title, a value, an enabled flag and up to three
 * icon URLs.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetMenuItemsResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public MenuItem[] MenuItems { get; set; }
    }

    public class MenuItem
    {
        /// <summary>
        /// These ints are not nullable, so an absent key leaves 0 and a null value throws during
        /// deserialization.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("itemOrder")]
        public int ItemOrder { get; set; }

        [JsonProperty("protectionState")]
        public int ProtectionState { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }

        [JsonProperty("enabled")]
        public bool Enabled { get; set; }

        [JsonProperty("icon")]
        public string Icon1Url { get; set; }

        [JsonProperty("icon2")]
        public string Icon2Url { get; set; }

        [JsonProperty("icon3")]
        public string Icon3Url { get; set; }
    }
}
