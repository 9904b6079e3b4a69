/*
 * Code-behind for a history page that shows a label until a start date is picked, then swaps it
 * for a view button. A "setFocus" subscription is held only while the page is on screen.
 */
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmergencyTopUpHistoryView : ContentPage
    {
        public EmergencyTopUpHistoryView()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            // Each appearance resets to label shown and button hidden, so a date picked on an
            // earlier visit leaves no button.
            ViewButton.IsVisible = false;
            historyLabel.IsVisible = true;
            base.OnAppearing();
            MessagingCenter.Instance.Subscribe<EmergencyTopUpHistoryViewModel>(this, "setFocus", (EmergencyTopUpHistoryViewModel p) => 
            {
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Pairs with the subscription in OnAppearing, so messages stop reaching the page once
            // it leaves the screen.
            MessagingCenter.Instance.Unsubscribe<EmergencyTopUpHistoryViewModel>(this, "setFocus");
        }

        void startDatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            // Picking a date reverses the OnAppearing reset.
            ViewButton.IsVisible = true;
            historyLabel.IsVisible = false;
        }
    }
}
