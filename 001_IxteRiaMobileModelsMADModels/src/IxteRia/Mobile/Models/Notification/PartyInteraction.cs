using System;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.Notification
{
    using Newtonsoft.Json;

    /// <summary>
    /// One notification (party interaction) of the inbox, the root type of the notification list.
    /// </summary>
    public class PartyInteraction
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("href")]
        public string Href { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("subStatus")]
        public SubStatus SubStatus { get; set; }

        [JsonProperty("attachment")]
        public List<Attachment> Attachment { get; set; }

        [JsonProperty("note")]
        public List<Note> Note { get; set; }
    }
}
