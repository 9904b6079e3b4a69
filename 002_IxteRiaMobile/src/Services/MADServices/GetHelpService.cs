/*
 * Fetches the items of a YouTube playlist through the public YouTube Data API by formatting the
 * playlist ID and API key into a fixed URL template, and returns the deserialized response.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
	public class GetHelpService : BaseService , IGetHelpService
	{
		public const string YOUTUBE = "https://www.googleapis.com/youtube/v3/playlistItems?part=snippet&playlistId={0}&key={1}&maxResults=50";

		public GetHelpService(IHttpService HttpService) : base(HttpService)
		{
		}

		public async Task<GetYouTubeVideoListResponse> GetYouTubeVideoListAsync(string APIKey, string viewName , string playlistID = "PLTfm4zEKR4lcrgRx0n3F-qLxqtyzveoFO")
		{
			var parameters = new Dictionary<string, object>();
			AddParamsVersion(parameters);

			// string.Format puts playlistID at {0} and APIKey at {1} without URL-encoding them.
			// With "P" and "K" the URL ends playlistId=P&key=K&maxResults=50.
			var response = await HttpService.GetAsync<GetYouTubeVideoListResponse>(string.Format(YOUTUBE, playlistID,APIKey), false, null, null, 0).ConfigureAwait(false);

			return response.Response;
		}
	}
}
