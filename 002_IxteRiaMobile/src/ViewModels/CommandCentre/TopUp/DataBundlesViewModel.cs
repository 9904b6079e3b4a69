/*
 * Sets only the title on construction and adds no members, so everything else the screen uses is
 * inherited from BaseTopupViewModel.
 */
using IxteRia.Mobile.Managers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Validations;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp
{
    public class DataBundlesViewModel : BaseTopupViewModel
    {
        #region Ctor
        public DataBundlesViewModel()
        {

            Title = "Data Bundles";

        }
        #endregion

    }
}
