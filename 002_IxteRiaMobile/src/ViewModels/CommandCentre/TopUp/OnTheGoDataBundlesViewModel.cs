/*
 * Sets only the "On The Go Data Bundles" title and adds no members; everything else comes from
 * BaseTopupViewModel.
 */
using IxteRia.Mobile.Managers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Validations;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp
{
    public class OnTheGoDataBundlesViewModel : BaseTopupViewModel
    {
        #region Ctor
        public OnTheGoDataBundlesViewModel()
        {

            Title = "On The Go Data Bundles";


        }
        #endregion

    }
}
