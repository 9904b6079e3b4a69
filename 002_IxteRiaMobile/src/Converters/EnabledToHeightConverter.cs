using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// Collapses a view when its flag is false: true gives the height in ConverterParameter (or -1,
    /// the layout's own height, when none is given), false gives 0.
    /// </summary>
    public class EnabledToHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is bool enabled) || !enabled)
                return 0d;

            return parameter == null ? -1d : System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
