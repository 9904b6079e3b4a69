/*
 * Selection state for a subscription tab icon: setting IsSelected also raises a change for
 * CurrentIcon, which resolves to the same icon name whether or not the tab is selected.
 */
using IxteRia.Mobile.Interfaces;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Subscription.Base
{
    public class SubscriptionMainViewModel : ViewModelBase, IIconChange
    {
        private bool _isSelected;

        public string CurrentIcon => _isSelected ? "icon_subscription_subscription_details" : "icon_subscription_subscription_details";

        public bool IsSelected { get => _isSelected; set { _isSelected = value; OnPropertyChanged(); OnPropertyChanged(nameof(CurrentIcon)); } }
    }
}
