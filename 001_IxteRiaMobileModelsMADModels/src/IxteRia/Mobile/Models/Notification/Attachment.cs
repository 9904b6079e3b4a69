/*
 * Attachment metadata bound from JSON: a Guid id, link, name, description, MIME type, a size with
 * a separate unit string, an untyped url and an InteractionDate validity period.
 */
using System;

namespace IxteRia.Mobile.Models.Notification
{
    using Newtonsoft.Json;
    using System;

    public class Attachment
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("href")]
        public string Href { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("mimeType")]
        public string MimeType { get; set; }

        [JsonProperty("size")]
        public long Size { get; set; }

        [JsonProperty("sizeUnit")]
        public string SizeUnit { get; set; }

        /// <summary>
        /// Typed as object, so any JSON shape for url is accepted and left for the caller to
        /// inspect.
        /// </summary>
        [JsonProperty("url")]
        public object Url { get; set; }

        [JsonProperty("validFor")]
        public InteractionDate ValidFor { get; set; }
    }
}
