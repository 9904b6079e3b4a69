/*
 * Turns a bound percentage into a progress value kept within a progress bar's range, for display
 * only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// A percentage (0 to 100) as a progress bar value (0 to 1), e.g. 25 gives 0.25.
    /// </summary>
    public class DoubleToProgressConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var percent = System.Convert.ToDouble(value ?? 0d, culture);
            // Out-of-range input is clamped: 150 gives 1 and -20 gives 0, while a null value is
            // read as 0 and gives 0.
            return Math.Max(0d, Math.Min(1d, percent / 100d));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
