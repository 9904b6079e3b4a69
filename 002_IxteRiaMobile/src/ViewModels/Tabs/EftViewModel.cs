/*
 * Backs the EFT tab with no state or behavior of its own beyond ViewModelBase.
 */
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Tabs
{
    public class EftViewModel : ViewModelBase
    {

        public EftViewModel()
        {
        }

    }
}
