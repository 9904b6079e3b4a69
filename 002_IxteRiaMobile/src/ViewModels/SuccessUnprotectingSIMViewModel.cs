using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
    /// <summary>
    /// The success unprotecting SIM view model.
    /// </summary>
    public class SuccessUnprotectingSIMViewModel : ViewModelBase
    {
      
        /// <summary>
        /// Gets the close command.
        /// </summary>
        /// <value>The close command.</value>
        public ICommand CloseCommand => new AsyncCommand(GotoProtectNumber);
        /// <summary>
        /// Ends the app.
        /// </summary>
        /// <returns>The task.</returns>
        async Task GotoProtectNumber()
        {
            // Closing the app is the only way forward offered after a successful unprotect.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
    }
}
