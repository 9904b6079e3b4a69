/*
 * Builds two item templates in code for this page: a Lottie loading indicator bound to an item's
 * Animation and IsBusy values, and a radio button for each number item. Styling values come from
 * FindResource, which checks the page's resources before the application's. Selection is two-way
 * bound to each item's IsSelected, while clicks go to ChangeSelectedNumberCommand on MainGrid's
 * binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxteRia.Mobile.Controls;
using InputRadioButton = Plugin.InputKit.Shared.Controls.RadioButton;
namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp {
    public partial class RedeemVoucherView : ContentPage {

        private DataTemplate CreateLoadingTemplate() {
            return new DataTemplate(() => {
                var loading = new LottieLoadingControl();
                loading.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding("Animation"));
                loading.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding("IsBusy"));
                loading.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
                // IsBusy drives both the busy state and visibility, so the control disappears once
                // loading ends.
                loading.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
                return loading;
            });
        }

        private DataTemplate CreateNumberTemplate() {
            return new DataTemplate(() => {
                var layout = new StackLayout {
                    Padding = new Thickness(12d, 0d)
                };

                var radioButton = new InputRadioButton();
                radioButton.SetBinding(InputRadioButton.IsCheckedProperty, new Binding("IsSelected", BindingMode.TwoWay));
                radioButton.Margin = new Thickness(0d, 6d);
                radioButton.SetBinding(InputRadioButton.TextProperty, new Binding("Name"));
                radioButton.VerticalOptions = LayoutOptions.StartAndExpand;
                // "." passes the whole bound item, not just its name, as the parameter to
                // ChangeSelectedNumberCommand.
                radioButton.SetBinding(InputRadioButton.CommandParameterProperty, new Binding("."));
                radioButton.SetBinding(InputRadioButton.TextColorProperty,
                    new Binding("IsSelected", BindingMode.TwoWay, (IValueConverter)FindResource("SelectedToColorConverter")));
                // These keys must resolve: FindResource returns null for a missing key, and null
                // cannot be unboxed to Color or double.
                radioButton.CircleColor = (Color)FindResource("PrirodexBodyGrey");
                radioButton.FontFamily = (string)FindResource("PrirodexBold");
                radioButton.TextFontSize = (double)FindResource("MidMediumSize");
                // Each row's BindingContext is its number item, so the binding uses MainGrid as
                // its source to reach the page-level command.
                radioButton.SetBinding(InputRadioButton.ClickCommandProperty,
                    new Binding("BindingContext.ChangeSelectedNumberCommand", source: MainGrid));

                layout.Children.Add(radioButton);
                return layout;
            });
        }

        /// <summary>
        /// Page resources are searched first, so a page key overrides an application key with the
        /// same name; each found value is passed through PlatformResource.Value.
        /// </summary>
        private object FindResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value)) {
                return PlatformResource.Value(value);
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)) {
                return PlatformResource.Value(value);
            }
            return null;
        }
    }
}
