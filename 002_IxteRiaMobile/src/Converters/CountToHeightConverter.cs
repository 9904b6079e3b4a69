using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// Height of a list from its number of rows (an int or a collection) times the row height given
    /// as ConverterParameter (44 when none is given).
    /// </summary>
    public class CountToHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var count = value is ICollection collection ? collection.Count : System.Convert.ToInt32(value ?? 0, culture);
            var rowHeight = parameter == null ? 44d : System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);
            return count * rowHeight;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
