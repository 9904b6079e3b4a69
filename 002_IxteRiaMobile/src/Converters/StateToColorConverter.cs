using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// Bar colour of a bundle from the percentage it has left: orange at 25 or less, green above.
    /// </summary>
    public class StateToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var percentLeft = System.Convert.ToDouble(value ?? 0d, culture);
            return Application.Current.Resources[percentLeft <= 25 ? "PrirodexOrangeProgress" : "PrirodexGreenProgress"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
