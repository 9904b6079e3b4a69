// Stand-in for the Xamarin.Forms.Maps package's Pin: a marker's values.
namespace Xamarin.Forms.Maps
{
    public class Pin : Element
    {
        public string Label { get; set; }

        public string Address { get; set; }

        public Position Position { get; set; }

        public PinType Type { get; set; }
    }

    public enum PinType
    {
        Place,
        SearchResult
    }
}
