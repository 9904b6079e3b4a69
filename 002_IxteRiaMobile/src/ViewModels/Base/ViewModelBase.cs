/*
 * Abstract base for view models that adds to MvvmHelpers' BaseViewModel the services most screens
 * use, bindable page state, error popups and two logout commands. Its constructor pulls the
 * dialog, navigation and settings services from Locator.Instance, so the Locator must already be
 * built before any derived view model is created. The popup helpers open
 * ExtendedDialogControlViewModel through the navigation service with a title and a message. The
 * logout commands clear stored session data, then decide whether to navigate to the splash screen.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using Newtonsoft.Json;
using IxteRia.Mobile.Repository.Test;
using IxteRia.Mobile.Repository.Cache;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Services.Dialog;
using IxteRia.Mobile.Services.Google;
using IxteRia.Mobile.Services.MADServices;
using IxteRia.Mobile.Services.Navigation;
using IxteRia.Mobile.ViewModels.Tabs;
using IxteRia.Mobile.ViewModels.Tabs.Dashboard;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.StateSquid;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;

namespace IxteRia.Mobile.ViewModels.Base
{
    public abstract class ViewModelBase : BaseViewModel, ITitleable
    {
        private string _pageTitle;
        private bool _showNoResults = false;
        protected readonly IDialogService DialogService;
        protected readonly INavigationService NavigationService;
        protected readonly ISettingsManager SettingsManager;
        private ICommand _refreshCommand;
        private State _currentState;
        private string _animation = "dino_dance.json";
        private string _loadingText = "Please be patient while we get your info...";


        /// <summary>
        /// Runs before the derived constructor, so services are ready inside it; with the
        /// container's default lifetime, each view model receives its own service instances.
        /// </summary>
        public ViewModelBase()
        {
            DialogService = Locator.Instance.Resolve<IDialogService>();
            NavigationService = Locator.Instance.Resolve<INavigationService>();
            SettingsManager = Locator.Instance.Resolve<ISettingsManager>();
        }

       


        /// <summary>
        /// The setter raises PropertyChanged so a view bound to RefreshCommand picks up a command
        /// replaced after binding.
        /// </summary>
        public ICommand RefreshCommand
        {
            get
            {
                return _refreshCommand;
            }
            set
            {
                _refreshCommand = value;
                OnPropertyChanged(nameof(RefreshCommand));
            }
        }

        protected void ShowNotConnectedModalPopup(Exception exception = null)
        {
            // The navigation task is not awaited, so the method returns as soon as the popup
            // navigation starts. Given an exception whose Message is "Timeout", the popup shows
            // "Timeout" under the fixed title; with no exception it shows the default text.
            NavigationService.NavigateToPopupAsync<ExtendedDialogControlViewModel>(new ModalPopup("No internet connection", exception != null ? exception.Message : "Please check if your mobile data is switched on or you are connected to a Wi-Fi network."), true);
        }

        protected void PrirodexNotReachableModalPopup(Exception exception = null)
        {
            NavigationService.NavigateToPopupAsync<ExtendedDialogControlViewModel>(new ModalPopup("Unable to connect to Prirodex", exception != null ? exception.Message : "Please check your internet connection and try again."), true);

        }

        protected void OnnetConnectivityLostModalPopup(Exception exception = null)
        {
            NavigationService.NavigateToPopupAsync<ExtendedDialogControlViewModel>(new ModalPopup("Onnet connectivity lost", exception != null ? exception.Message : "You are no longer onnet. Please reconnect or log in."), true);

        }

        protected void ShowLoginSessionExpiredModal(Exception exception = null)
        {
            NavigationService.NavigateToPopupAsync<ExtendedDialogControlViewModel>(new ModalPopup("Your session has expired", exception != null ? exception.Message : "Please log in to continue using post login features."), true);

        }

        protected void WeDontKnowWhatHappenedButWeWillLogIt(Exception exception = null)
        {
            NavigationService.NavigateToPopupAsync<ExtendedDialogControlViewModel>(new ModalPopup("An error occurred", exception != null ? exception.Message : "An unexpected error has occurred. Please try again."), true);

        }
        protected void JsonErrorMessage(Exception exception = null)
        {
            NavigationService.NavigateToPopupAsync<ExtendedDialogControlViewModel>(new ModalPopup("Error Occurred", exception != null ? exception.Message : "An unexpected json error has occurred"), true);
        }

        /// <summary>
        /// A null func selects the two-argument ModalPopup constructor, so the callback is handed
        /// over only when one is supplied.
        /// </summary>
        protected void ShowCustomMessage(string header,string message,Func<Task> func = null)
        {
            if (func == null)
                NavigationService.NavigateToPopupAsync<ExtendedDialogControlViewModel>(new ModalPopup(header, message), true);
            else
                NavigationService.NavigateToPopupAsync<ExtendedDialogControlViewModel>(new ModalPopup(header, message,func), true);

        }

        public bool ShowNoResults
        {
            get => _showNoResults;
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set
            {
                _showNoResults = value;
                OnPropertyChanged(nameof(ShowNoResults));

            }
        }

        public State CurrentState
        {
            get => _currentState;
            // SetProperty stores and notifies only when the new state differs from the current
            // one, unlike the other setters here.
            set => SetProperty(ref _currentState, value);
        }

        public string Animation
        {
            get
            {
                return _animation;
            }
            set
            {
                _animation = value;
                OnPropertyChanged(nameof(Animation));
            }
        }
        public string PageTitle
        {
            get
            {
                return _pageTitle;
            }
            set
            {
                _pageTitle = value;
                OnPropertyChanged(nameof(PageTitle));
            }
        }

        public string LoadingText
        {
            get
            {
                return _loadingText;
            }
            set
            {
                _loadingText = value;
                OnPropertyChanged(nameof(LoadingText));
            }
        }

        private ICommand _doLogOutCommand;
        /// <summary>
        /// The Command is created on the first read and cached, so bindings receive the same
        /// instance each time.
        /// </summary>
        public ICommand DoLogOutCommand => _doLogOutCommand ?? (_doLogOutCommand = new Command(async () =>
        {

            // Awaited so that the IsLoggedIn check below sees the settings after the profile is
            // deleted.
            await SettingsManager.DeleteProfile();

            if (SettingsManager.IsLoggedIn())
            {
                await NavigationService.NavigateToAsync<ExtendedSplashViewModel>();
            }
         }));

        private ICommand _loginSessionExpiredCommand;
        public ICommand LoginSessionExpiredCommand => _loginSessionExpiredCommand ?? (_loginSessionExpiredCommand = new Command(async () =>
        {
            // Clears more than DoLogOutCommand: it also turns off remember-me and deletes stored
            // credentials.
            await SettingsManager.DeleteProfile();

            SettingsManager.SetRememberMe(false);
            Locator.Instance.Resolve<IUserAccountManager>().DeleteCredentials();

            // Replaces the cached cookie container with a new, empty System.Net.CookieContainer,
            // so cookies held in the previous one are no longer kept by that cache.
            Locator.Instance.Resolve<ICookieContainerCache>().SetCookieContainer(new System.Net.CookieContainer());

            if (SettingsManager.IsLoggedIn())
            {
                // Passes an anonymous object with NOPOP set to true as navigation data, which the
                // plain logout command does not send.
                await NavigationService.NavigateToAsync<ExtendedSplashViewModel>(new { NOPOP = true });
            }
        }));



        /// <summary>
        /// The default returns an already completed task, so derived view models override it only
        /// when they need navigation data; the false result is never seen because the method is
        /// declared as Task.
        /// </summary>
        public virtual Task InitializeAsync(object navigationData)
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// The explicit implementation forwards to the inherited Title, so code using ITitleable
        /// and bindings on Title read and write one value.
        /// </summary>
        string ITitleable.Title
        {
            get
            {
                return Title;
            }
            set
            {
                Title = value;
            }
        }
    }
}
