using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Models.MADModels;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Device manager related tasks for IMEI, Device and checking required OTA user handset updates.
    /// </summary>
    public interface IDeviceManager
    {
        /// <summary>
        /// Gets the IMEI number for MSISDN.
        /// </summary>
        Task<string> GetIMEINumberAsync(string msisdn, string viewName);

        /// <summary>
        /// Gets the device and model concat string.
        /// </summary>
        Task<string> GetDeviceAndModelAsync(string msisdn, string viewName);

        /// <summary>
        /// Determines whether this instance is update required async.
        /// </summary>
        Task<OdaVersionResponse> IsUpdateRequiredAsync(string os, string viewName);
    }
}
