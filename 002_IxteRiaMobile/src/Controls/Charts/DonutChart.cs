/*
 * Wraps a Microcharts donut in a bindable view. Changes to ItemsSource, HoleRadius or LineSize
 * reach OnChanged. If no chart exists yet, OnChanged has the adapter base make one; otherwise it
 * pushes all three values into the existing chart through SetSpecificProperties. ShowValueLabel
 * has no change callback and SetSpecificProperties never reads it, so here it is only stored.
 */
using System.Collections;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls.Charts
{
    /// <summary>
    /// Donut chart view: the ChartEntry items of ItemsSource as a ring of LineSize around a hole of HoleRadius.
    /// </summary>
    public class DonutChart : ChartViewAdapter<Microcharts.DonutChart>
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(DonutChart), null, propertyChanged: OnChanged);
        public static readonly BindableProperty HoleRadiusProperty = BindableProperty.Create(nameof(HoleRadius), typeof(float), typeof(DonutChart), 0.5f, propertyChanged: OnChanged);
        public static readonly BindableProperty LineSizeProperty = BindableProperty.Create(nameof(LineSize), typeof(float), typeof(DonutChart), 2f, propertyChanged: OnChanged);
        /// <summary>
        /// Unlike the three properties above, this one has no propertyChanged callback, so setting
        /// it leaves the chart untouched.
        /// </summary>
        public static readonly BindableProperty ShowValueLabelProperty = BindableProperty.Create(nameof(ShowValueLabel), typeof(bool), typeof(DonutChart), true);

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Hole size as a share of the radius, e.g. 0.8.
        /// </summary>
        public float HoleRadius
        {
            get => (float)GetValue(HoleRadiusProperty);
            set => SetValue(HoleRadiusProperty, value);
        }

        public float LineSize
        {
            get => (float)GetValue(LineSizeProperty);
            set => SetValue(LineSizeProperty, value);
        }

        public bool ShowValueLabel
        {
            get => (bool)GetValue(ShowValueLabelProperty);
            set => SetValue(ShowValueLabelProperty, value);
        }

        protected override Microcharts.DonutChart CreateChart()
        {
            return new Microcharts.DonutChart();
        }

        protected override void SetSpecificProperties()
        {
            // Asks for the existing chart without making one. OnChanged calls this method only
            // after its null check has found a chart.
            var chart = GetChart(avoidCreateNew: true);
            // All three values are sent on every call, so a change to any single property also
            // reconverts and resends every entry.
            chart.Entries = ConvertAll(ItemsSource);
            chart.HoleRadius = HoleRadius;
            chart.LineSize = LineSize;
        }

        private static void OnChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The cast also holds for subclasses such as RingChart, since they are DonutCharts
            // too.
            var view = (DonutChart)bindable;
            // Making the chart copies every value already; an existing chart is brought up to date.
            if (view.GetChart(avoidCreateNew: true) == null)
                view.GetChart(avoidCreateNew: false);
            else
                view.SetSpecificProperties();
        }
    }
}
