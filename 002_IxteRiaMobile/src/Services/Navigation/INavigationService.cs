/*
 * Navigation is addressed by view model type, not by page. Callers name a ViewModelBase subtype,
 * generically or as a Type and optionally with a parameter. They can also open it as a popup, go
 * back, or drop the last back-stack entry.
 */
using System;
using System.Threading.Tasks;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.Services.Navigation
{
    public interface INavigationService
    {
        Task InitializeAsync();
        Task NavigateToAsync<TViewModel>() where TViewModel : ViewModelBase;
        Task NavigateToAsync<TViewModel>(object parameter) where TViewModel : ViewModelBase;
        Task NavigateToAsync(Type viewModelType);
        Task NavigateToAsync(Type viewModelType, object parameter);
        Task NavigateBackAsync();
        Task RemoveLastFromBackStackAsync();

        Task NavigateToPopupAsync<TViewModel>(bool animate) where TViewModel : ViewModelBase;
        Task NavigateToPopupAsync<TViewModel>(object parameter, bool animate) where TViewModel : ViewModelBase;
        /// <summary>
        /// A ModalPopup argument selects this overload over the object one, because it is the more
        /// specific match.
        /// </summary>
        Task NavigateToPopupAsync<TViewModel>(ModalPopup parameter, bool animate) where TViewModel : ViewModelBase;
    }
}
