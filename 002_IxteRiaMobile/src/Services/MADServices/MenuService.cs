/*
 * Fetches the menu definition from one fixed endpoint. It chooses which menu by the session state
 * held in ISettingsManager and sends device and app build details with the request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Models.MADModels.Responses;
using Xamarin.Essentials;

namespace IxteRia.Mobile.Services.MADServices
{
	public class MenuService : BaseService , IMenuService
	{
		public const string GET_MENU_ITEMS = "https://apps.carrier.example/jaguar/public/api/getMenuItems";

		public MenuService(IHttpService HttpService) : base(HttpService)
		{
		}

		public async Task<GetMenuItemsResponse> GetMenuItemsAsync(string viewName)
		{
			var parameters = new Dictionary<string, object>();
			// Order matters: a logged-in session wins over ONNET, and the pre-login menu is
			// requested only when neither holds. The manager is resolved through Locator once per
			// check.
			if(Locator.Instance.Resolve<ISettingsManager>().IsLoggedIn()){
				parameters.Add("appName", "prirodex-post-login");
			}else if(Locator.Instance.Resolve<ISettingsManager>().GetONNET()){
				parameters.Add("appName", "prirodex-onnet-post-login");
			}
			else{
				parameters.Add("appName", "prirodex-pre-login");
			}
			parameters.Add("deviceType", "mobile");
			parameters.Add("OSVersion", DeviceInfo.VersionString);
			parameters.Add("os", DeviceInfo.VersionString);
			parameters.Add("menuVersion", 1);
			parameters.Add("build", AppInfo.VersionString);
			parameters.Add("bundleName", "za.co.prirodex.mad");
			// This request sets its own version entry and does not call AddParamsVersion.
			parameters.Add("version", 2);

			var response = await HttpService.PostAsync<GetMenuItemsResponse>(GET_MENU_ITEMS, false, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}
	}
}
