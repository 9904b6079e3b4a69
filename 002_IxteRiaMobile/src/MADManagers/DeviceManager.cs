/*
 * Wraps the device service. Each method awaits one call and passes the response to
 * CheckServiceResponse. It then returns a single field, a formatted string or the whole response.
 */
using System;
using System.Threading.Tasks;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Services.MADServices;
using IxteRia.Mobile.Models.MADModels.Responses;
namespace IxteRia.Mobile.MADManagers
{
	public class DeviceManager : BaseManager , IDeviceManager
	{
		IDeviceService _deviceService;

		public DeviceManager(IDeviceService deviceService)
		{
			_deviceService = deviceService;
		}

		public async Task<string> GetIMEINumberAsync(string msisdn , string viewName)
		{
			var result = await _deviceService.GetIMEINumberAsync(msisdn, viewName);
			CheckServiceResponse(result);
			return result.Payload.IMEI;
		}

        public async Task<string> GetDeviceAndModelAsync(string msisdn, string viewName)
        {
            var result = await _deviceService.GetDeviceAndModelAsync(msisdn, viewName);
            CheckServiceResponse(result);
            // Make and model are joined with one space, so Make "A" and Model "B" give "A B".
            return $"{result.Payload.DeviceInfo.Make} {result.Payload.DeviceInfo.Model}";
        }

        public async Task<OdaVersionResponse> IsUpdateRequiredAsync(string os,string viewName)
        {
			// The application name is fixed here; only the operating system string comes from the
			// caller.
			var result =  await _deviceService.OdaVersionAsync("Prirodex mad",os, viewName);
            CheckServiceResponse(result);
            return result;
        }
    }
}
