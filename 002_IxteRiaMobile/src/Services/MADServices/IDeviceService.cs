/*
 * Reads a subscriber's IMEI and device model by msisdn, and fetches version data for a given app
 * name and operating system.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IDeviceService
    {
        Task<GetIMEIResponse> GetIMEINumberAsync(string msisdn, string viewName);

        Task<GetDeviceAndModelResponse> GetDeviceAndModelAsync(string msisdn, string viewName);

        Task<OdaVersionResponse> OdaVersionAsync(string appName, string os, string viewName);
    }
}
