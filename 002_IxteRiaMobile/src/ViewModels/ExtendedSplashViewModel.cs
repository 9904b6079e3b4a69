/*
 * Runs the ONNetHelper.CheckOnnet check when the splash screen initializes and routes on its
 * string result. "OnnetUnprotected" reinitializes navigation after a one-second delay, and
 * "OnnetProtected" opens ProtectedViewModel after the same delay. "NotOnnet" and any other result
 * open NotificationViewModel2 at once.
 */
using System;
using System.Threading.Tasks;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels
{
    public class ExtendedSplashViewModel : ViewModelBase
    {
        private readonly ISecurityManager _securityManager;
        private readonly IUserAccountManager _userAccountManager;
        public ExtendedSplashViewModel(ISecurityManager securityManager,
            IUserAccountManager userAccountManager)
        {
            _securityManager = securityManager;
            _userAccountManager = userAccountManager;
        }

        /// <summary>
        /// Waits milisec milliseconds, then invokes the action. An async lambda passed as an Action
        /// runs as async void, so this task completes once the lambda reaches its first await, not
        /// when the navigation inside it ends.
        /// </summary>
        protected async Task WaitAndExecute(int milisec, Action actionToExecute)
        {
            await Task.Delay(milisec);
            actionToExecute.Invoke();
        }

        public override async Task InitializeAsync(object navigationData)
        {
            var result = await ONNetHelper.CheckOnnet(SettingsManager, _securityManager, "ExtendedSplashViewModel");

            if (result == "OnnetUnprotected")
            {
                await WaitAndExecute(1000, async () =>
                {
                    await NavigationService.InitializeAsync();
                });
            }
            else if (result == "NotOnnet")
            {
                await NavigationService.NavigateToAsync<NotificationViewModel2>();
            }
            else if (result == "OnnetProtected")
            {
                await WaitAndExecute(1000, async () =>
                {
                    await NavigationService.NavigateToAsync<ProtectedViewModel>();
                });
            }
            else
            {
                // A null or unrecognised result fails every equality check above and lands here,
                // on the same screen as "NotOnnet".
                await NavigationService.NavigateToAsync<NotificationViewModel2>();
            }
        }
    }
}
