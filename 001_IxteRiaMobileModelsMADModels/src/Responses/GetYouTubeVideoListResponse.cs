/*
 * Mirrors a video list reply as nested classes. The root holds counts and an items array, each
 * item holds a snippet, and each snippet holds thumbnails in five sizes plus a resource id. The
 * five size classes Default, Medium, High, Standard and Maxres have the same url, width and height
 * shape. They are still separate types, so code cannot handle them through one type without
 * mapping.
 */
using System;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    /// <summary>
    /// Apart from _default, the properties have no JsonProperty, so their names must match the JSON keys, which
    /// Newtonsoft.Json matches without regard to case.
    /// </summary>
    public class GetYouTubeVideoListResponse
    {
        public string kind { get; set; }
        public string etag { get; set; }
        public Pageinfo pageInfo { get; set; }
        /// <summary>
        /// items stays null, not empty, when the key is absent, so callers must check it before
        /// iterating.
        /// </summary>
        public Item[] items { get; set; }
    }

    public class Pageinfo
    {
        /// <summary>
        /// Both counts are ints read as given, and nothing here checks them against items.Length.
        /// </summary>
        public int totalResults { get; set; }
        public int resultsPerPage { get; set; }
    }

    public class Item
    {
        public string kind { get; set; }
        public string etag { get; set; }
        public string id { get; set; }
        public Snippet snippet { get; set; }
    }

    public class Snippet
    {
        /// <summary>
        /// publishedAt parses to DateTime. A missing key leaves DateTime.MinValue rather than null.
        /// </summary>
        public DateTime publishedAt { get; set; }
        public string channelId { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public Thumbnails thumbnails { get; set; }
        public string channelTitle { get; set; }
        public string playlistId { get; set; }
        /// <summary>
        /// A missing position reads as 0, which looks the same as the first slot.
        /// </summary>
        public int position { get; set; }
        /// <summary>
        /// resourceId.videoId is a separate value from Item.id, so the two are not interchangeable.
        /// </summary>
        public Resourceid resourceId { get; set; }
    }

    public class Thumbnails
    {
        /// <summary>
        /// The leading underscore keeps the name clear of the C# keyword; JsonProperty binds
        /// _default to the "default" key.
        /// </summary>
        [JsonProperty("default")]
        public Default _default { get; set; }
        /// <summary>
        /// Any size whose key is absent stays null, so a lookup that falls back across sizes has to
        /// check each one.
        /// </summary>
        public Medium medium { get; set; }
        public High high { get; set; }
        public Standard standard { get; set; }
        public Maxres maxres { get; set; }
    }

    public class Default
    {
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Medium
    {
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class High
    {
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Standard
    {
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Maxres
    {
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Resourceid
    {
        public string kind { get; set; }
        public string videoId { get; set; }
    }
}
