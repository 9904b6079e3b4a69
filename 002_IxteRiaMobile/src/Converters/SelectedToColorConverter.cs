using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// Text colour of a radio button: blue when it is the selected option, grey otherwise. The
    /// views bind it TwoWay, so a colour converts back to whether it is the selected colour.
    /// </summary>
    public class SelectedToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Application.Current.Resources[value is bool selected && selected ? "PrirodexBlue" : "PrirodexBodyGrey"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Color color && color == (Color)Application.Current.Resources["PrirodexBlue"];
        }
    }
}
