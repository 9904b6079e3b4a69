/*
 * Both lookups go through GetPlacesAsync, which adds the API key, escapes the query into the
 * autocomplete URL and unwraps the HTTP result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Models.Google;
using IxteRia.Mobile.Services.Http;

namespace IxteRia.Mobile.Services.Google
{
    /// <summary>
    /// Address suggestions from the Google Places autocomplete service; null when the call fails.
    /// </summary>
    public class GoogleService : IGoogleService
    {
        readonly IHttpService _httpService;

        public GoogleService(IHttpService httpService)
        {
            _httpService = httpService;
        }

        public Task<GooglePlaceResponse> GetNearbyPlaces(string query)
        {
            return GetPlacesAsync(query, new Dictionary<string, object>());
        }

        public Task<GooglePlaceResponse> GetNearbyPlaces(double? longitude, double? latitude)
        {
            // Latitude comes first in the location value, and invariant culture keeps a decimal
            // point; for example, latitude -33.9 and longitude 18.4 give "-33.9,18.4".
            return GetPlacesAsync(string.Empty, new Dictionary<string, object>
            {
                { "location", string.Format(CultureInfo.InvariantCulture, "{0},{1}", latitude, longitude) }
            });
        }

        async Task<GooglePlaceResponse> GetPlacesAsync(string input, Dictionary<string, object> parameters)
        {
            // Add would throw on a repeated key, but each caller passes a fresh dictionary.
            parameters.Add("key", Constants.GOOGLE_MAPS_API_KEY_WEB);
            // A null input becomes an empty query. ConfigureAwait(false) lets the continuation run
            // off the UI thread.
            var response = await _httpService.GetAsync<GooglePlaceResponse>(Constants.GOOGLE_AUTOCOMPLETE_API + Uri.EscapeDataString(input ?? string.Empty), false, parameters).ConfigureAwait(false);
            return response.Success ? response.Response : null;
        }
    }
}
