/*
 * Gives an empty-state top-up screen a back command that calls NavigationService.InitializeAsync.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base;

namespace IxteRia.Mobile.ViewModels
{
    public class TelbemexEmptyViewModel : BaseTopupViewModel
    {
        /// <summary>
        /// Each read builds a new AsyncCommand bound to GotoTransferData.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);

        private async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
    }
}
