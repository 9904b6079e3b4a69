using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// Icon file of a tab from the icon's base name in ConverterParameter: "_on" when selected,
    /// "_off" when not, e.g. icon_nav_products gives icon_nav_products_on.png.
    /// </summary>
    public class SelectedIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var selected = value is bool b && b;
            return $"{parameter}{(selected ? "_on" : "_off")}.png";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
