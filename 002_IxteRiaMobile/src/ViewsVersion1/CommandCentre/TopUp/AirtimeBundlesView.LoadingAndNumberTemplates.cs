/*
 * Builds, in code, the two item templates this page uses: a loading overlay driven by the bound
 * Animation and IsBusy values, and a row holding one radio button for a selectable number.
 * Resources are looked up in the page's own dictionary first, then in the application dictionary
 * via PlatformResource.Value.
 */
using IxteRia.Mobile.Controls;
using Xamarin.Forms;
using InputKitRadioButton = Plugin.InputKit.Shared.Controls.RadioButton;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    public partial class AirtimeBundlesView : ContentPage
    {
        /// <summary>
        /// Page resources take precedence, so a key defined here overrides the app-wide entry of
        /// the same name.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return PlatformResource.Value(Application.Current.Resources[key]);
        }

        private DataTemplate CreateLoadingTemplate()
        {
            return new DataTemplate(() =>
            {
                var loading = new LottieLoadingControl
                {
                    BackgroundColor = (Color)FindResource("WhiteColor")
                };
                loading.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding("Animation"));
                loading.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding("IsBusy"));
                loading.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
                // Binding visibility to IsBusy as well hides the whole overlay once loading
                // finishes.
                loading.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
                return loading;
            });
        }

        private DataTemplate CreateNumberTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Padding = new Thickness(12d, 0d)
                };

                var radioButton = new InputKitRadioButton
                {
                    Margin = new Thickness(0d, 6d),
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    CircleColor = (Color)FindResource("PrirodexBodyGrey"),
                    FontFamily = (string)FindResource("PrirodexBold"),
                    TextFontSize = (double)FindResource("MidMediumSize")
                };
                // TwoWay lets a tap on the button write IsSelected back to the item.
                radioButton.SetBinding(InputKitRadioButton.IsCheckedProperty, new Binding("IsSelected", BindingMode.TwoWay));
                radioButton.SetBinding(InputKitRadioButton.TextProperty, new Binding("Name"));
                // "." passes the whole bound item as the command parameter.
                radioButton.SetBinding(InputKitRadioButton.CommandParameterProperty, new Binding("."));
                radioButton.SetBinding(InputKitRadioButton.TextColorProperty,
                    new Binding("IsSelected", BindingMode.TwoWay, (IValueConverter)FindResource("SelectedToColorConverter")));
                // The source is MainGrid, so the command is resolved on the page's binding
                // context, not on the item's.
                radioButton.SetBinding(InputKitRadioButton.ClickCommandProperty,
                    new Binding("BindingContext.ChangeSelectedNumberCommand", source: MainGrid));

                layout.Children.Add(radioButton);
                return layout;
            });
        }
    }
}
