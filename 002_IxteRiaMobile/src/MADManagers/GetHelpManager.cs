/*
 * Fetches the help video list by choosing an API key from the platform the app is running on. It
 * passes that key, with a fixed list identifier, to the help service.
 */
using System;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Services.MADServices;
using Xamarin.Forms;

namespace IxteRia.Mobile.MADManagers
{
    public class GetHelpManager : BaseManager,IGetHelpManager
    {
        private readonly IGetHelpService _getHelpService;

        public GetHelpManager(IGetHelpService getHelpService)
        {
            _getHelpService = getHelpService;
        }

        public async Task<GetYouTubeVideoListResponse> GetYouTubeVideoListAsync(string viewName)
        {
            string name = Device.RuntimePlatform;

            // Only iOS gets the first key; every other RuntimePlatform value, not just Android,
            // falls to the else branch.
            string key = "";
            //IOS
            if (name == Device.iOS)
            {
                key = "YOUR_IOS_YOUTUBE_API_KEY";
            }
            //Android
            else
            {
                key = "YOUR_ANDROID_YOUTUBE_API_KEY";
            }

            return await _getHelpService.GetYouTubeVideoListAsync(key, viewName, "PLTrx1zOTA0wkm4G8p71YHXpPpYDwQdVE6");
        }
    }
}
