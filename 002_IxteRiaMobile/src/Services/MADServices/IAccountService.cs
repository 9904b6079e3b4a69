/*
 * Links an account by sending a LinkAccountRequest, passing the calling view's name with the
 * request.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IAccountService
    {
        Task<LinkAccountResponse> PostLinkAccountAsync(LinkAccountRequest request, string viewName);
    }
}
