/*
 * Parses a "lat,lng" string into a Location using invariant culture, so "46.05,14.5" gives 46.05
 * and 14.5. Null, short or unparsable input is swallowed, and any field not yet parsed keeps its
 * default.
 */
using System;
using Xamarin.Essentials;

namespace IxteRia.Mobile.Extensions
{
    public static class LocationExtensions
    {
        public static Location ParseLocation(this string location)
        {
            Location loc = new Location();
            try
            {
                var items = location.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                loc.Latitude = double.Parse(items[0], System.Globalization.CultureInfo.InvariantCulture);
                loc.Longitude = double.Parse(items[1], System.Globalization.CultureInfo.InvariantCulture);
            }
            catch(Exception)
            {

            }

            return loc;
        }
    }
}
