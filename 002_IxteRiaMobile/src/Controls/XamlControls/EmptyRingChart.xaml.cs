/*
 * Draws a two-slice ring chart: one slice for Value and one for the rest up to 100. Bindable
 * properties expose the animation flag, label texts, font sizes and colors. Only Value, ValueColor
 * and BackColor have change handlers, and each of them calls Update. Update rebuilds the chart's
 * entries from the current property values.
 */
using Microcharts;
using IxteRia.Mobile.Controls.Charts;
using IxteRia.Mobile.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls.XamlControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmptyRingChart : ContentView
    {
        /// <summary>
        /// IsAnimated has no change handler, so it reaches the chart only the next time Update
        /// runs.
        /// </summary>
        public static readonly BindableProperty IsAnimatedProperty = BindableProperty.Create(nameof(IsAnimated), typeof(bool), typeof(EmptyRingChart), false, BindingMode.TwoWay);
        /// <summary>
        /// The label, text color and font size properties have no change handler here, so setting
        /// them never calls Update.
        /// </summary>
        public static BindableProperty RingChartTextColorProperty = BindableProperty.Create(nameof(RingChartTextColor), typeof(Color), typeof(EmptyRingChart), Color.Black, BindingMode.TwoWay);
        public static BindableProperty RingChartLabelFontSizeProperty = BindableProperty.Create(nameof(RingChartLabelFontSize), typeof(double), typeof(EmptyRingChart), 10.0, BindingMode.TwoWay);
        public static BindableProperty RingChartValueLabelFontSizeProperty = BindableProperty.Create(nameof(RingChartValueLabelFontSize), typeof(double), typeof(EmptyRingChart), 10.0, BindingMode.TwoWay);
        public static BindableProperty RingChartValueLabelProperty = BindableProperty.Create(nameof(RingChartValueLabel), typeof(string), typeof(EmptyRingChart), "", BindingMode.TwoWay);
        public static BindableProperty RingChartLabelProperty = BindableProperty.Create(nameof(RingChartLabel), typeof(string), typeof(EmptyRingChart), "", BindingMode.TwoWay);

        /// <summary>
        /// Value is read as a share of 100: the second slice is 100 minus Value, so Value 30 gives
        /// slices of 30 and 70.
        /// </summary>
        public static BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(EmptyRingChart), 0D, BindingMode.TwoWay, propertyChanged: OnValueChanged);
        /// <summary>
        /// Both colors default to Color.Default, and Update treats that value as not yet assigned.
        /// </summary>
        public static BindableProperty ValueColorProperty = BindableProperty.Create(nameof(ValueColor), typeof(Color), typeof(EmptyRingChart), Color.Default, BindingMode.TwoWay, propertyChanged: OnColorChanged);
        public static BindableProperty BackColorProperty = BindableProperty.Create(nameof(BackColor), typeof(Color), typeof(EmptyRingChart), Color.Default, BindingMode.TwoWay, propertyChanged: OnColorChanged);

        public EmptyRingChart()
        {
            // Loads the compiled XAML layout, which supplies the chart element that Update writes
            // to.
            InitializeComponent();
        }

        public bool IsAnimated
        {
            get { return (bool)GetValue(IsAnimatedProperty); }
            set { SetValue(IsAnimatedProperty, value); }
        }

        public Color RingChartTextColor
        {
            get { return (Color)GetValue(RingChartTextColorProperty); }
            set { SetValue(RingChartTextColorProperty, value); }
        }

        public double RingChartLabelFontSize
        {
            get { return (double)GetValue(RingChartLabelFontSizeProperty); }
            set { SetValue(RingChartLabelFontSizeProperty, value); }
        }

        public double RingChartValueLabelFontSize
        {
            get { return (double)GetValue(RingChartValueLabelFontSizeProperty); }
            set { SetValue(RingChartValueLabelFontSizeProperty, value); }
        }

        public string RingChartValueLabel
        {
            get { return (string)GetValue(RingChartValueLabelProperty); }
            set { SetValue(RingChartValueLabelProperty, value); }
        }

        public string RingChartLabel
        {
            get { return (string)GetValue(RingChartLabelProperty); }
            set { SetValue(RingChartLabelProperty, value); }
        }

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public Color ValueColor
        {
            get { return (Color)GetValue(ValueColorProperty); }
            set { SetValue(ValueColorProperty, value); }
        }

        public Color BackColor
        {
            get { return (Color)GetValue(BackColorProperty); }
            set { SetValue(BackColorProperty, value); }
        }

        /// <summary>
        /// Both handlers cast the bindable to this control and rebuild the chart, whatever the old
        /// and new values are.
        /// </summary>
        private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as EmptyRingChart).Update();
        }

        private static void OnColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as EmptyRingChart).Update();
        }

        private void Update()
        {
            // No entries are built until both colors differ from Color.Default. Because every
            // color change also calls Update, the properties can be set in any order: the chart
            // appears once the last color is assigned.
            if (ValueColor == Color.Default || BackColor == Color.Default) return;
            chart.IsAnimated = IsAnimated;
            // Value is narrowed to float because that is the type of a ChartEntry value.
            var value = (float)Value;
            // Each call assigns a fresh two-entry array rather than editing the existing entries.
            // Each Xamarin color is turned into a hex string by Helper.ToHex and parsed into a
            // SkiaSharp color.
            chart.ItemsSource = new ChartEntry[]
            {
                new ChartEntry(value) { Color = SkiaSharp.SKColor.Parse(Helper.ToHex(ValueColor)) },
                new ChartEntry(100 - value) { Color = SkiaSharp.SKColor.Parse(Helper.ToHex(BackColor))},
            };
        }
    }
}
