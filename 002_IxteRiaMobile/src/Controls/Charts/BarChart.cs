/*
 * Wraps a Microcharts bar chart in a Xamarin.Forms bindable view. The chart is created with a bold
 * typeface loaded from app assets through DependencyService, and its entries come from the
 * bindable ItemsSource property after ConvertAll from the base adapter. Entries are set whenever
 * ItemsSource changes and again in SetSpecificProperties.
 */
using System.Collections;
using IxteRia.Mobile.Interfaces;
using IxteRia.Mobile.Services;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls.Charts
{
    public class BarChart : ChartViewAdapter<Microcharts.BarChart>
    {

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        protected override Microcharts.BarChart CreateChart()
        {
            var chart= new Microcharts.BarChart();

            chart.Typeface = DependencyService.Get<IAssetHelper>().GetSkiaTypefaceFromAssetFontBold();

            chart.BarAreaAlpha = 25;

            return chart;



        }

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            propertyName: "ItemsSource",
            returnType: typeof(IEnumerable),
            declaringType: typeof(BarChart),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            validateValue: null,
            propertyChanged: ItemSourceChanged);

        private static void ItemSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (BarChart)bindable;
            var chart = view.GetChart(avoidCreateNew: false);
            // If no chart is returned, the new source is dropped here, and SetSpecificProperties
            // later assigns entries from the current ItemsSource instead.
            if (chart is null)
                return;
            chart.Entries = view.ConvertAll((IEnumerable)newValue);
        }

        protected override void SetSpecificProperties()
        {
            var chart = GetChart(avoidCreateNew: true);
            chart.Entries = ConvertAll(ItemsSource);
        }
    }
}
