using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microcharts;
using Microcharts.Forms;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls.Charts
{
    /// <summary>
    /// Microcharts' chart view, drawing the chart its subclass makes; keeps the label settings the app's charts share.
    /// </summary>
    public abstract class ChartViewAdapter<TChart> : ChartView where TChart : Chart
    {
        public static readonly BindableProperty IsAnimatedProperty = BindableProperty.Create(nameof(IsAnimated), typeof(bool), typeof(ChartViewAdapter<TChart>), false, propertyChanged: OnIsAnimatedChanged);
        public static readonly BindableProperty LabelColorProperty = BindableProperty.Create(nameof(LabelColor), typeof(Color), typeof(ChartViewAdapter<TChart>), Color.Default);
        public static readonly BindableProperty LabelTextSizeProperty = BindableProperty.Create(nameof(LabelTextSize), typeof(double), typeof(ChartViewAdapter<TChart>), 10d);
        public static readonly BindableProperty PointSizeProperty = BindableProperty.Create(nameof(PointSize), typeof(float), typeof(ChartViewAdapter<TChart>), 14f);
        public static readonly BindableProperty ValueLabelOrientationProperty = BindableProperty.Create(nameof(ValueLabelOrientation), typeof(StackOrientation), typeof(ChartViewAdapter<TChart>), StackOrientation.Vertical);

        private TChart _chart;

        public bool IsAnimated
        {
            get => (bool)GetValue(IsAnimatedProperty);
            set => SetValue(IsAnimatedProperty, value);
        }

        public Color LabelColor
        {
            get => (Color)GetValue(LabelColorProperty);
            set => SetValue(LabelColorProperty, value);
        }

        public double LabelTextSize
        {
            get => (double)GetValue(LabelTextSizeProperty);
            set => SetValue(LabelTextSizeProperty, value);
        }

        public float PointSize
        {
            get => (float)GetValue(PointSizeProperty);
            set => SetValue(PointSizeProperty, value);
        }

        public StackOrientation ValueLabelOrientation
        {
            get => (StackOrientation)GetValue(ValueLabelOrientationProperty);
            set => SetValue(ValueLabelOrientationProperty, value);
        }

        protected abstract TChart CreateChart();

        /// <summary>
        /// Copies the subclass's own values (entries and the like) onto the chart, which exists when this is called.
        /// </summary>
        protected abstract void SetSpecificProperties();

        /// <summary>
        /// The chart; the first call without avoidCreateNew makes it. With avoidCreateNew it is null until then.
        /// </summary>
        protected TChart GetChart(bool avoidCreateNew)
        {
            if (_chart == null && !avoidCreateNew)
            {
                _chart = CreateChart();
                _chart.IsAnimated = IsAnimated;
                SetSpecificProperties();
                Chart = _chart;
            }
            return _chart;
        }

        /// <summary>
        /// The ChartEntry items of a bound collection (others are skipped); null for null.
        /// </summary>
        protected IEnumerable<ChartEntry> ConvertAll(IEnumerable items)
        {
            return items?.OfType<ChartEntry>().ToList();
        }

        private static void OnIsAnimatedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var chart = ((ChartViewAdapter<TChart>)bindable).GetChart(avoidCreateNew: true);
            if (chart != null)
                chart.IsAnimated = (bool)newValue;
        }
    }
}
