using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// Background of a round bundle tab: blue when selected, grey when not.
    /// </summary>
    public class BoolToSelectedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Application.Current.Resources[value is bool selected && selected ? "PrirodexBlue" : "DarkGrayColor"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
