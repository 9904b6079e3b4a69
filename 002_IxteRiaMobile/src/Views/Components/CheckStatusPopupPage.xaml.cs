/*
 * Popup page that builds its layout and binds it to a view model that each instance creates for
 * itself.
 */
using MvvmHelpers;
using Refractored.XamForms.PullToRefresh;
using Rg.Plugins.Popup.Pages;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Views.Components
{
    public partial class CheckStatusPopupPage : PopupPage

    {
        ViewModels.CommandCentre.Components.CheckStatusPageViewModel checkStatusPageViewModel = new ViewModels.CommandCentre.Components.CheckStatusPageViewModel();


        public CheckStatusPopupPage()
        {
            InitializeComponent();
            // The field initializer has already run, and this line comes after
            // InitializeComponent, so it replaces any binding context set while the layout loaded.
            BindingContext = checkStatusPageViewModel;
        }

    }
}
