/*
 * Backs a screen for a protected number. Proceed asks the security manager to mark the stored
 * MSISDN as unprotected and then routes to a success or failure page by the result. Exit ends the
 * process. Both commands are expression-bodied, so each read of the property builds a new
 * AsyncCommand.
 */
using StateSquid = Xamarin.Forms.StateSquid;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
    /// <summary>
    /// The protected view model.
    /// </summary>
    public class ProtectedViewModel : ViewModelBase
    {
        /// <summary>
        /// Injected through the constructor and used only by the unprotect call.
        /// </summary>
        readonly ISecurityManager _securityManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IxteRia.Mobile.ViewModels.ProtectedViewModel"/> class.
        /// </summary>
        /// <param name="securityManager">Security manager.</param>

        public ProtectedViewModel(ISecurityManager securityManager)
        {
            _securityManager = securityManager;
        }   

        public ICommand ExitCommand => new AsyncCommand(GotoTransferData);
        /// <summary>
        /// Ends the app.
        /// </summary>
        /// <returns>The task.</returns>
        async Task GotoTransferData()
        {
            // Kills the current process outright, so nothing after this line runs.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Gets the proceed command.
        /// </summary>
        /// <value>The proceed command.</value>
        public ICommand ProceedCommand => new AsyncCommand(GotoProtectNumber);
        /// <summary>
        /// Unprotects the number.
        /// </summary>
        /// <returns>The task.</returns>
        async Task GotoProtectNumber()
        {
            // The busy flag and Loading state are set before the call. Each of the three branches
            // below resets them to false and None before it navigates.
            IsBusy = true;
            CurrentState = StateSquid.State.Loading;
            var response = await _securityManager.SetMSISDNUnprotectedAsync(SettingsManager.GetMSISDN(), nameof(ProtectedViewModel));
            if (response != null)
            {
                // Only ResultCode 0 counts as success; any other code, like a null response, leads
                // to the unsuccessful page.
                if (response.ResultCode == 0)
                {
                    IsBusy = false;
                    CurrentState = StateSquid.State.None;
                    await NavigationService.NavigateToAsync<SuccessUnprotectingSIMViewModel>();
                }
                else
                {
                    IsBusy = false;
                    CurrentState = StateSquid.State.None;
                    await NavigationService.NavigateToAsync<UnsuccessfulUnprotectingSIMViewModel>();
                }
            }
            else
            {
                IsBusy = false;
                CurrentState = StateSquid.State.None;
                await NavigationService.NavigateToAsync<UnsuccessfulUnprotectingSIMViewModel>();
            }
          
        }
    }
}
