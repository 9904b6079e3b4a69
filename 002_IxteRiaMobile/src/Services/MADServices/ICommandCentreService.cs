/*
 * Reads command-centre menu items and multi-SIM group data, and sets the primary SIM. Every call
 * is keyed by msisdn; setting the primary SIM also needs a crmCustomerId.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface ICommandCentreService
    {
        Task<CommandCentreMenuItemsResponse> GetCommandCentreMenuItemsAsync(string msisdn, string viewName);
        Task<GetMultiSimGroupInfoResponse> GetMultiSimGroupInfoAsync(string msisdn, string viewName);
        Task<GetMultiSimPrimaryOptionsResponse> GetMultiSimPrimaryOptionsAsync(string msisdn, string viewName);
        Task<BaseResponseEmptyPayload> SetMultiSimPrimaryAsync(string msisdn, string primarySim, string crmCustomerId, string viewName);
    }
}
