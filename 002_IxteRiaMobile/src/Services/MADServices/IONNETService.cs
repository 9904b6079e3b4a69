/*
 * Checks whether an ONNET session exists, or creates one from a session token supplied by the
 * caller.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IONNETService
    {
        Task<CheckONNETSessionResponse> CheckONNETSessionAsync(string viewName);
        Task<CreateONNETSessionResponse> CreateONNETSessionAsync(string sessionToken, string viewName);
    }
}
