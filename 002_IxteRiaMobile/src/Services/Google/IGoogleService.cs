/*
 * Looks up nearby places either by coordinates, which may be null, or by a free-text query.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.Google;

namespace IxteRia.Mobile.Services.Google
{
    public interface IGoogleService
    {
        Task<GooglePlaceResponse> GetNearbyPlaces(double? longitude, double? latitude);
        Task<GooglePlaceResponse> GetNearbyPlaces(string query);
    }
}
