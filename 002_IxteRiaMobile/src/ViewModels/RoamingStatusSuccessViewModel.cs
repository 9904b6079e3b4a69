/*
 * Result page for a successful roaming change: BackCommand resets navigation through
 * NavigationService.InitializeAsync, and the empty InitializeAsync override ignores whatever
 * navigation data it receives.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
  public  class RoamingStatusSuccessViewModel : ViewModelBase
    {
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();;
        }


        public override async Task InitializeAsync(object NavigationData)
        {
           
        }
    }
}
