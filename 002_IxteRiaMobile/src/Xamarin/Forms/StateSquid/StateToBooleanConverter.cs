/*
 * Holds a DataTemplate with a repeat count that defaults to 1, and converts a bound State to true
 * only when it equals a State parameter, false for any other input; converting back always yields
 * State.None.
 */
using System;
using System.Globalization;

namespace Xamarin.Forms.StateSquid
{
	[ContentProperty(nameof(Template))]
	public class StateDataTemplate
	{
		public DataTemplate Template { get; set; }

		int repeatCount = 1;
		public int RepeatCount { get => repeatCount; set => repeatCount = value; }
	}

	public class StateToBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is State && parameter is State)
			{
				var stateValue = (State)value;
				var stateParameter = (State)parameter;

				return stateValue == stateParameter;
			}
			return false;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return State.None;
		}
	}
}
