using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// TabbedPage of the home screens; ONNET marks the one shown to a subscriber reached through the ONNET gateway.
    /// </summary>
    public class CustomTabbedPage : TabbedPage
    {
        public static readonly BindableProperty ONNETProperty = BindableProperty.Create(nameof(ONNET), typeof(bool), typeof(CustomTabbedPage), false);

        public bool ONNET
        {
            get => (bool)GetValue(ONNETProperty);
            set => SetValue(ONNETProperty, value);
        }
    }
}
