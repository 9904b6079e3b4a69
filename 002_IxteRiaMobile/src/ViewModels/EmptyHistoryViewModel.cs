/*
 * Holds no state; its only command, BackCommand, reinitializes navigation through the inherited
 * NavigationService.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels
{
    public class EmptyHistoryViewModel : ViewModelBase
    {
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);

        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
    }
}
