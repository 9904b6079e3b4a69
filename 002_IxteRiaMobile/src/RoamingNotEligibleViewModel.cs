/*
 * Backs the page shown when a roaming status change is refused. Its only command, BackCommand,
 * restarts navigation through NavigationService.InitializeAsync.
 */
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Essentials;


using IxteRia.Mobile.Services.Navigation;
using IxteRia.Mobile;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Acr.UserDialogs;
using IxteRia.Mobile.Models;


namespace IxteRia.Mobile
{
    public class RoamingNotEligibleViewModel : BasePrepaidViewModel
    {
        #region COMMANDS
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        #endregion

        #region  TASKS
        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
        #endregion
    }

}
