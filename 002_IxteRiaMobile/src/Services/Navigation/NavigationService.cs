using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Views;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace IxteRia.Mobile.Services.Navigation
{
    /// <summary>
    /// View-model-first navigation: finds the page of a view model by name ("XViewModel" is shown
    /// by "XView", with a table for the pairs named otherwise), binds it to a view model resolved
    /// from Locator and hands the navigation parameter to the view model's InitializeAsync.
    /// </summary>
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// View models whose page does not follow the naming convention.
        /// </summary>
        static readonly Dictionary<string, string> IrregularPages = new Dictionary<string, string>
        {
            { "AccountDetailsViewModel", "AccountsDetailsView" },
            { "PaymentHistoryViewModel", "PaymentsHistoryView" },
            { "DeviceDetailViewModel", "DeviceDetailsView" },
            { "UpgradeViewModel", "UpgradView" },
            { "AirtimeTransferSuccessViewMode", "AirtimeTransferSuccessView" },
            { "NotificationViewModel2", "NotificationView" },
            { "DashboardViewModel", "DashboardViewV1" },
            { "DashboardViewModel2", "DashboardViewV2" },
            { "HomeViewModel", "HomeViewV1" },
            { "ProductsViewModel", "ProductsViewV1" },
            { "RoamingStatusFailedViewModel", "RoamingStatusFailed" },
            { "ExtendedDialogControlViewModel", "ExtendedDialogControl" },
        };

        static readonly Lazy<Dictionary<string, Type>> Pages = new Lazy<Dictionary<string, Type>>(() =>
            typeof(NavigationService).GetTypeInfo().Assembly.GetTypes()
                .Where(t => typeof(Page).IsAssignableFrom(t) && !t.IsAbstract)
                .GroupBy(t => t.Name)
                .ToDictionary(g => g.Key, g => g.First()));

        /// <summary>
        /// Set by InitializeAsync: the next page shown becomes the root of a new navigation stack.
        /// Shared, since each view model resolves its own navigation service.
        /// </summary>
        static bool _restart;

        static Application CurrentApplication => Application.Current;

        /// <summary>
        /// Restarts navigation from the home: MainViewModel opens the dashboard, which replaces the
        /// whole stack.
        /// </summary>
        public Task InitializeAsync()
        {
            _restart = true;
            return Locator.Instance.Resolve<MainViewModel>().InitializeAsync(null);
        }

        public Task NavigateToAsync<TViewModel>() where TViewModel : ViewModelBase
        {
            return NavigateToAsync(typeof(TViewModel), null);
        }

        public Task NavigateToAsync<TViewModel>(object parameter) where TViewModel : ViewModelBase
        {
            return NavigateToAsync(typeof(TViewModel), parameter);
        }

        public Task NavigateToAsync(Type viewModelType)
        {
            return NavigateToAsync(viewModelType, null);
        }

        public async Task NavigateToAsync(Type viewModelType, object parameter)
        {
            var page = CreatePage(viewModelType);

            if (_restart || !(CurrentApplication.MainPage is NavigationPage navigationPage))
            {
                _restart = false;
                CurrentApplication.MainPage = new CustomNavigationPage(page);
            }
            else
            {
                await navigationPage.PushAsync(page);
            }

            await ((ViewModelBase)page.BindingContext).InitializeAsync(parameter);
        }

        public Task NavigateBackAsync()
        {
            var navigation = CurrentApplication.MainPage.Navigation;
            return navigation.NavigationStack.Count > 1 ? navigation.PopAsync() : Task.CompletedTask;
        }

        public Task RemoveLastFromBackStackAsync()
        {
            var navigation = CurrentApplication.MainPage.Navigation;
            if (navigation.NavigationStack.Count > 1)
            {
                navigation.RemovePage(navigation.NavigationStack[navigation.NavigationStack.Count - 2]);
            }

            return Task.CompletedTask;
        }

        public Task NavigateToPopupAsync<TViewModel>(bool animate) where TViewModel : ViewModelBase
        {
            return NavigateToPopupAsync<TViewModel>(null, animate);
        }

        public Task NavigateToPopupAsync<TViewModel>(ModalPopup parameter, bool animate) where TViewModel : ViewModelBase
        {
            return NavigateToPopupAsync<TViewModel>((object)parameter, animate);
        }

        public async Task NavigateToPopupAsync<TViewModel>(object parameter, bool animate) where TViewModel : ViewModelBase
        {
            var page = CreatePage(typeof(TViewModel));
            await ((ViewModelBase)page.BindingContext).InitializeAsync(parameter);
            await PopupNavigation.Instance.PushAsync((PopupPage)page, animate);
        }

        /// <summary>
        /// The page type shown for a view model type, or null when it has none.
        /// </summary>
        public static Type GetPageTypeForViewModel(Type viewModelType)
        {
            var name = IrregularPages.TryGetValue(viewModelType.Name, out var irregular)
                ? irregular
                : viewModelType.Name.Replace("ViewModel", "View");
            return Pages.Value.TryGetValue(name, out var pageType) ? pageType : null;
        }

        static Page CreatePage(Type viewModelType)
        {
            var pageType = GetPageTypeForViewModel(viewModelType)
                ?? throw new InvalidOperationException($"No page for {viewModelType.Name}");
            var page = (Page)Activator.CreateInstance(pageType);
            page.BindingContext = Locator.Instance.Resolve(viewModelType);
            return page;
        }
    }
}
