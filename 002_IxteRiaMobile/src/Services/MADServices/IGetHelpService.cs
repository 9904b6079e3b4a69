/*
 * Fetches the video list for a YouTube playlist, using an API key that the caller supplies.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IGetHelpService
    {
        Task<GetYouTubeVideoListResponse> GetYouTubeVideoListAsync(string APIKey, string viewName, string playlistID);
    }
}
