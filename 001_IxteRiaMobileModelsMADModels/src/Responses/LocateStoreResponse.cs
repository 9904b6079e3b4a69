/*
 * Shapes a store lookup reply without deriving from BaseResponse, declaring its own result fields
 * instead. Its payload is a layer name and an array of hotspots, each with a map anchor, text and
 * an image URL.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class LocateStoreResponse
    {
        public int resultCode { get; set; }
        public string resultMessageCode { get; set; }
        public string resultMessage { get; set; }
        public string friendlyCustomerMessage { get; set; }
        public LocateStorePayload payload { get; set; }
    }

    public class LocateStorePayload
    {
        /// <summary>
        /// hotspots stays null when the key is absent.
        /// </summary>
        public Hotspot[] hotspots { get; set; }
        public string layer { get; set; }
    }

    public class Hotspot
    {
        public string id { get; set; }
        public Anchor anchor { get; set; }
        public Text text { get; set; }
        public string imageURL { get; set; }
    }

    public class Anchor
    {
        public Geolocation geolocation { get; set; }
    }

    public class Geolocation
    {
        /// <summary>
        /// float keeps about seven significant digits. Near 28 degrees the step between values is
        /// about 0.0000019 degrees, roughly 0.2 m. A missing geolocation object leaves the anchor's
        /// geolocation null rather than zero.
        /// </summary>
        public float lat { get; set; }
        public float lon { get; set; }
    }

    public class Text
    {
        public string title { get; set; }
        public string description { get; set; }
        public string footnote { get; set; }
    }
}
