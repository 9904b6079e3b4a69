/*
 * Builds the item template for the bundle-type list, where each item is a padded stack holding one
 * radio button bound to the item's IsSelected and Name. Styling values come from FindResource,
 * which checks page resources first and then application resources.
 */
using Xamarin.Forms;
using InputRadioButton = Plugin.InputKit.Shared.Controls.RadioButton;

namespace IxteRia.Mobile.ViewsVersion1
{
    public partial class BundlesView : ContentPage
    {
        private DataTemplate CreateBundleTypeTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Padding = new Thickness(3)
                };

                var radioButton = new InputRadioButton();
                radioButton.SetBinding(InputRadioButton.IsCheckedProperty, new Binding("IsSelected", BindingMode.TwoWay));
                radioButton.Margin = new Thickness(0, 6);
                radioButton.SetBinding(InputRadioButton.TextProperty, new Binding("Name"));
                // Binding "." passes the whole item as the command parameter, so the command
                // receives the bundle type object itself.
                radioButton.SetBinding(InputRadioButton.CommandParameterProperty, new Binding("."));
                // The command is taken from the binding context of the element named ScrollView
                // rather than from the item.
                radioButton.SetBinding(InputRadioButton.ClickCommandProperty,
                    new Binding("BindingContext.ChangeSelectedBundleTypeCommand", source: this.FindByName<Element>("ScrollView")));
                // The text color follows IsSelected through the converter.
                radioButton.SetBinding(InputRadioButton.TextColorProperty,
                    new Binding("IsSelected", BindingMode.TwoWay, (IValueConverter)FindResource("SelectedToColorConverter")));
                radioButton.FontFamily = (string)FindResource("PrirodexBold");
                radioButton.TextFontSize = (double)FindResource("MidMediumSize");
                radioButton.HeightRequest = 20;
                radioButton.Color = (Color)FindResource("PrirodexBlue");
                radioButton.CircleColor = (Color)FindResource("PrirodexBodyGrey");
                radioButton.WidthRequest = 20;

                layout.Children.Add(radioButton);
                return layout;
            });
        }

        private object FindResource(string key)
        {
            // Page resources win, and a null dictionary is skipped.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // The application dictionary indexer throws if the key is absent there too.
            return PlatformResource.Value(Application.Current.Resources[key]);
        }
    }
}
