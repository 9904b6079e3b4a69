// Stand-in for Xamarin.Essentials Geocoding and Location: an address is looked up at the geocoding URL the
// app names (Helpers/Constants.cs GOOGLE_GEOCODING_URL), answered on this machine by the stand-in back end.
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Xamarin.Essentials
{
    public class Location
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public static class Geocoding
    {
        const string geocodingUrl = "https://maps.googleapis.com/maps/api/geocode/json";
        static readonly HttpClient client = new HttpClient();

        public static async Task<IEnumerable<Location>> GetLocationsAsync(string address)
        {
            var json = JObject.Parse(await client.GetStringAsync(geocodingUrl + "?address=" + System.Uri.EscapeDataString(address ?? string.Empty)).ConfigureAwait(false));
            return (json["results"] as JArray ?? new JArray())
                .Select(r => r["geometry"]?["location"])
                .Where(l => l != null)
                .Select(l => new Location { Latitude = (double)l["lat"], Longitude = (double)l["lng"] })
                .ToList();
        }
    }
}
