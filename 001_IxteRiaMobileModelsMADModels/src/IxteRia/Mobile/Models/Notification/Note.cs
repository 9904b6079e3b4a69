/*
 * Plain note of author, text and date; the date stays an unparsed string.
 */
namespace IxteRia.Mobile.Models.Notification
{
    using Newtonsoft.Json;

    public class Note
    {
        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("author")]
        public string Author { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }
    }
}
