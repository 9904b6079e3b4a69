using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// Colour of the part of the usage ring that is left, from the percentage used: orange at 75
    /// used or more (a quarter or less left), green below.
    /// </summary>
    public class StateToColorConverter2 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var percentUsed = System.Convert.ToDouble(value ?? 0d, culture);
            return Application.Current.Resources[percentUsed >= 75 ? "PrirodexOrangeProgress" : "PrirodexGreenProgress"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
