using System;
using System.Globalization;
using IxteRia.Mobile.Models.Enums;
using Xamarin.Forms;

namespace IxteRia.Mobile.Converters
{
    /// <summary>
    /// Status text colour of a reported problem: green once solved, orange while pending.
    /// </summary>
    public class ProblemStateToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var solved = value is ProblemState state && state == ProblemState.Solved;
            return Application.Current.Resources[solved ? "PrirodexDarkGreen" : "PrirodexOrange"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
