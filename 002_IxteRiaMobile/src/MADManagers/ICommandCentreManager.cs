using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Models.MADModels;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Command centre manager handling MSIDSN management.
    /// offers different command centre method calls to manage MSISDN primary sim subscription.
    /// </summary>
    public interface ICommandCentreManager
    {
        /// <summary>
        /// Gets the list of all MSISDN numbers for user.
        /// </summary>
        Task<List<MultiSimCardModel>> GetMultiSimGroupInfoAsync(string msisdn, string viewName);

        /// <summary>
        /// Gets multi sim information for the logged in user.
        /// This API response could be big so pagination is used with startindex and pagesize.
        /// </summary>
        Task<List<MultiSimCardModel>> GetMultiSimPrimaryOptionsAsync(string msisdn, string viewName);

        /// <summary>
        /// Sets the multi sim primary.
        /// </summary>
        Task<BaseResponseEmptyPayload> SetMultiSimPrimaryAsync(string msisdn, string primarySim, string crmCustomerId, string viewName);
    }

}
