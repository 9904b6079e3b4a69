/*
 * Gives the unsuccessful emergency top-up screen a back command that re-initializes navigation;
 * everything else comes from BasePrepaidViewModel.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;
using IxteRia.Mobile.Utils;


namespace IxteRia.Mobile.ViewModels
{
    public class EmergencyTopUpUnsuccessfullViewModel : BasePrepaidViewModel
    {
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);

        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
    }
}
