/*
 * Builds the data templates for the emergency top-up page in code instead of XAML. FindResource
 * resolves styling values by checking the page's own resources before the application's, and both
 * view factories use it. Each template creates a fresh view: a loading animation shown while the
 * bound context reports IsBusy, and a radio button for an amount option that reports its selection
 * back to the page's view model.
 */
using IxteRia.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using InputRadioButton = Plugin.InputKit.Shared.Controls.RadioButton;

namespace IxteRia.Mobile.ViewsVersion1
{
    public partial class EmergencyTopUpView : ContentPage
    {
        public EmergencyTopUpView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The property returns a new DataTemplate on every read, and the factory runs once for
        /// each view the template creates.
        /// </summary>
        private DataTemplate LoadingTemplate => new DataTemplate(CreateLoadingView);

        private DataTemplate AmountOptionTemplate => new DataTemplate(CreateAmountOptionView);

        private object FindResource(string key)
        {
            // Page-level keys shadow application keys of the same name, and the application
            // dictionary is read only when the page lacks the key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return PlatformResource.Value(Application.Current.Resources[key]);
        }

        private object CreateLoadingView()
        {
            var loading = new LottieLoadingControl
            {
                BackgroundColor = (Color)FindResource("WhiteColor")
            };
            loading.SetBinding(LottieLoadingControl.NewAnimationProperty, "Animation");
            loading.SetBinding(LottieLoadingControl.IsBusyProperty, "IsBusy");
            loading.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            // Visibility follows the same IsBusy flag as the animation, so the control hides once
            // loading ends.
            loading.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
            return loading;
        }

        private object CreateAmountOptionView()
        {
            var layout = new StackLayout { Padding = new Thickness(3) };
            var radioButton = new InputRadioButton();
            // TwoWay lets a tap write IsSelected back to the item, and the text colour binding
            // below follows that value through the converter.
            radioButton.SetBinding(InputRadioButton.IsCheckedProperty, "IsSelected", BindingMode.TwoWay);
            radioButton.Margin = new Thickness(0, 6);
            radioButton.SetBinding(VisualElement.IsEnabledProperty, "IsTab");
            radioButton.SetBinding(InputRadioButton.IsPressedProperty, "IsPressed");
            radioButton.SetBinding(InputRadioButton.TextProperty, "amount");
            radioButton.SetBinding(InputRadioButton.TextColorProperty,
                new Binding("IsSelected", BindingMode.TwoWay, (IValueConverter)FindResource("SelectedToColorConverter")));
            radioButton.FontFamily = (string)FindResource("PrirodexBold");
            radioButton.TextFontSize = (double)FindResource("MidMediumSize");
            radioButton.HeightRequest = 20;
            radioButton.Color = (Color)FindResource("PrirodexBlue");
            radioButton.CircleColor = (Color)FindResource("RadioButtonGray");
            radioButton.WidthRequest = 20;
            // The item itself is the command parameter, and the command is read from the
            // ScrollView's binding context because each item's own context is the amount option
            // rather than the page view model.
            radioButton.SetBinding(InputRadioButton.CommandParameterProperty, ".");
            radioButton.SetBinding(InputRadioButton.ClickCommandProperty,
                new Binding("BindingContext.ChangeSelectedCommand", source: ScrollView));
            layout.Children.Add(radioButton);
            return layout;
        }
    }
}
