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
            // The Back button closes the app rather than returning to the previous page.
            System.Diagnostics.Process.GetCurrentProcess().CloseMainWindow();
        }
    }
}
