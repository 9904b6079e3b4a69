/*
 * Result page for a failed roaming change: BackCommand resets navigation through
 * NavigationService.InitializeAsync, and the InitializeAsync override ignores its navigation data
 * and does nothing.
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
  public  class RoamingStatusFailedViewModel : ViewModelBase
    {
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        async Task GotoTransferData()
        {
           await NavigationService.InitializeAsync();
        }


        public override async Task InitializeAsync(object NavigationData)
        {

        }
    }
}
