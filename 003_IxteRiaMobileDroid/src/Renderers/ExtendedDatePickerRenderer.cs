/*
 * Renders ExtendedDatePicker on Android. When the element is attached, a non-blank Placeholder is
 * shown in place of the date. If the text later becomes exactly the placeholder again, it is
 * replaced with today's date.
 */
using System;
using Android.Content;
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.Droid.Renderers;
using Xamarin.Forms;
using Android.Text;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ExtendedDatePicker), typeof(ExtendedDatePickerRenderer))]
namespace IxteRia.Mobile.Droid.Renderers
{
    [Obsolete]
    public class ExtendedDatePickerRenderer : DatePickerRenderer
    {
        /// <summary>
        /// No constructor is declared, so the base class's parameterless constructor is used.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);
            // Element is null when the renderer is detached, and element is null for a plain
            // DatePicker; nothing is set then.
            var element = Element as ExtendedDatePicker;
            if (element == null)
                return;
            if (!string.IsNullOrWhiteSpace(element.Placeholder))
            {
                Control.Text = element.Placeholder;
            }

            // A new handler is added each time the element changes. The placeholder text set just
            // above comes before this subscription, so that text is not replaced at once.
            Control.TextChanged += (object sender, Android.Text.TextChangedEventArgs arg) =>
            {
                if (arg.Text.ToString() == element.Placeholder)
                {
                    // The format gives a four-digit year, month and day joined by dashes, taken
                    // from the device's local clock.
                    Control.Text = DateTime.Now.ToString("yyyy-MM-dd");
                }
            };
        }
    }
}
