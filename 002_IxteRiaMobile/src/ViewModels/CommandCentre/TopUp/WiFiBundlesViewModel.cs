/*
 * Top-up page that uses the base pickers unchanged; it only sets Title, which NextCommand forwards
 * to the confirmation.
 */
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp
{
    public class WiFiBundlesViewModel : BaseTopupViewModel
    {

        public WiFiBundlesViewModel()
        {
            Title = "WiFi Bundles";
        }
    }
}
