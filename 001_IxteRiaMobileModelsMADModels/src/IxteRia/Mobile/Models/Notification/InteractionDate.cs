using System;

namespace IxteRia.Mobile.Models.Notification
{
    using Newtonsoft.Json;

    /// <summary>
    /// A validity period of an attachment.
    /// </summary>
    public class InteractionDate
    {
        [JsonProperty("startDateTime")]
        public DateTimeOffset? StartDateTime { get; set; }

        [JsonProperty("endDateTime")]
        public DateTimeOffset? EndDateTime { get; set; }
    }
}
