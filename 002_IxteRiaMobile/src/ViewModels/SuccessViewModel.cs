/*
 * Generic success page: the constructor sets its Title, and BackCommand resets navigation through
 * NavigationService.InitializeAsync, building a new command on each property read.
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
    public class SuccessViewModel: ViewModelBase
    {
      
        public SuccessViewModel()
        {
            Title = "Mo'Nice Deals";
        
        }

        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        async Task GotoTransferData()
        {
             await NavigationService.InitializeAsync();
        }
    }
}
