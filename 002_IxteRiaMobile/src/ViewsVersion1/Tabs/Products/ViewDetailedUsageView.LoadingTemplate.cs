/*
 * Part of the detailed-usage page that builds a data template for a loading indicator, whose
 * properties bind by path to the binding context of the created control.
 */
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.Interfaces;
using IxteRia.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.Products
{
    public partial class ViewDetailedUsageView : ContentPage
    {
        private DataTemplate CreateLoadingTemplate()
        {
            // The factory runs for each view the template creates, so every instance gets its own
            // control and bindings.
            return new DataTemplate(() =>
            {
                var loadingControl = new LottieLoadingControl();
                loadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, "Animation");
                loadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, "IsBusy");
                loadingControl.SetBinding(LottieLoadingControl.TextProperty, "LoadingText");
                // Visibility uses the same IsBusy path, so the control disappears when not busy.
                loadingControl.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
                return loadingControl;
            });
        }
    }
}
