using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// Background of the Get Started button from IsBusy: white once it is tapped (its text turns
    /// blue), see-through before, so the blue page shows behind the white text.
    /// </summary>
    public class GetStartedButtonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool busy && busy ? (Color)Application.Current.Resources["WhiteColor"] : Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
