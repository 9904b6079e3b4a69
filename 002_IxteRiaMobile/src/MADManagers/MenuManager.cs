/*
 * Holds the menu service and settings manager injected through its constructor, and declares no
 * methods that use them.
 */
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.Services.MADServices;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.MADModels.Requests;

namespace IxteRia.Mobile.MADManagers
{
    public class MenuManager : BaseManager , IMenuManager
    {
        readonly IMenuService _menuService;
        readonly ISettingsManager _settingsManager;
        public MenuManager(
            IMenuService menuService,
            ISettingsManager settingsManager)
        {
           _menuService = menuService;
           _settingsManager = settingsManager;
        }

    }
}
