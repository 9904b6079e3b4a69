using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// Text colour of a password rule (bool?): grey while nothing is typed (null), green when the
    /// rule is met, red when it is not.
    /// </summary>
    public class BoolToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is bool met))
                return Application.Current.Resources["PrirodexBodyGrey"];

            return Application.Current.Resources[met ? "PrirodexDarkGreen" : "PrirodexRed"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
