using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// Shows a date (DateTime, DateTimeOffset or date text). ConverterParameter is a format
    /// string, or a whole number of hours ahead of UTC to show the time in (2 for South African
    /// time) with the default format. Used in XAML as {converters:DateTimeConverter}.
    /// </summary>
    public class DateTimeConverter : IValueConverter, IMarkupExtension
    {
        const string DefaultFormat = "dd MMM yyyy HH:mm";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTimeOffset date;
            if (value is DateTime dateTime)
                date = new DateTimeOffset(dateTime.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(dateTime, DateTimeKind.Utc) : dateTime);
            else if (value is DateTimeOffset offset)
                date = offset;
            else if (!(value is string text) || !DateTimeOffset.TryParse(text, culture, DateTimeStyles.AssumeUniversal, out date))
                return value;

            var format = parameter as string ?? parameter?.ToString();
            if (int.TryParse(format, NumberStyles.Integer, CultureInfo.InvariantCulture, out var hoursFromUtc))
                return date.ToOffset(TimeSpan.FromHours(hoursFromUtc)).ToString(DefaultFormat, culture);

            return date.ToString(string.IsNullOrEmpty(format) ? DefaultFormat : format, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
