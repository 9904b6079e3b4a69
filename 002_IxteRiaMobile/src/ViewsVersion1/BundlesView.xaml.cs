/*
 * Fades a popup out each time the page appears and, while the page is shown, scrolls the main view
 * to the top whenever a BundlesViewModel sends "setFocus".
 */
using System;
using IxteRia.Mobile.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BundlesView : ContentPage
    {
        public BundlesView()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The fade runs over 10000 ms and is not awaited.
            PancakePopUp.FadeTo(0, 10000);
            MessagingCenter.Instance.Subscribe<BundlesViewModel>(this, "setFocus", p =>
            {
                mainScrollView.ScrollToAsync(0, 0, false);
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Removes the subscription made in OnAppearing, so the page ignores "setFocus" while
            // hidden.
            MessagingCenter.Instance.Unsubscribe<BundlesViewModel>(this, "setFocus");
        }
    }
}
