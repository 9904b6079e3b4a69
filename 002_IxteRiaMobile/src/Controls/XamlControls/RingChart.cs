/*
 * Turns one percentage into the two entries of its DonutChart base: one of size Value in
 * ValueColor and one of 100 minus Value in BackColor. A change to any of the three properties
 * rebuilds both entries and assigns them to ItemsSource, whose own callback updates the chart.
 * Until one of them changes, ItemsSource keeps its null default.
 */
using Microcharts;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls.XamlControls
{
    /// <summary>
    /// Ring of one percentage: Value (0 to 100) drawn in ValueColor and the rest of the ring in BackColor.
    /// </summary>
    public class RingChart : Charts.DonutChart
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(RingChart), 0d, propertyChanged: OnValueChanged);
        public static readonly BindableProperty ValueColorProperty = BindableProperty.Create(nameof(ValueColor), typeof(Color), typeof(RingChart), Color.Default, propertyChanged: OnValueChanged);
        public static readonly BindableProperty BackColorProperty = BindableProperty.Create(nameof(BackColor), typeof(Color), typeof(RingChart), Color.Default, propertyChanged: OnValueChanged);

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public Color ValueColor
        {
            get => (Color)GetValue(ValueColorProperty);
            set => SetValue(ValueColorProperty, value);
        }

        public Color BackColor
        {
            get => (Color)GetValue(BackColorProperty);
            set => SetValue(BackColorProperty, value);
        }

        private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ring = (RingChart)bindable;
            // ChartEntry takes a float, so the double is narrowed here.
            var value = (float)ring.Value;
            // Value 30 gives entries 30 and 70. Value 120 gives 120 and 0: the remainder is
            // clamped at zero, but Value itself is not.
            ring.ItemsSource = new[]
            {
                new ChartEntry(value) { Color = ring.ValueColor.ToSKColor() },
                new ChartEntry(System.Math.Max(0, 100 - value)) { Color = ring.BackColor.ToSKColor() },
            };
        }
    }
}
