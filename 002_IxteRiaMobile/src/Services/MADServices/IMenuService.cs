/*
 * Fetches the menu items; its only argument is the name of the calling view.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IMenuService
    {
        Task<GetMenuItemsResponse> GetMenuItemsAsync(string viewName);
    }
}
