/*
 * Failure page after an unprotect attempt; its BackCommand handler ends the process instead of
 * navigating, and it holds no state of its own.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
    public class UnsuccessfulUnprotectingSIMViewModel : ViewModelBase
    {


        public ICommand BackCommand => new AsyncCommand(GotoProtectNumber);
        
        async Task GotoProtectNumber()
        {
            // The Close App button ends the app.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
    }
}
