using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// DatePicker with a placeholder, which the Android ExtendedDatePickerRenderer shows until a date is picked.
    /// </summary>
    public class ExtendedDatePicker : DatePicker
    {
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(ExtendedDatePicker), null);

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }
    }
}
