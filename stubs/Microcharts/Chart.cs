// Stand-in for the Microcharts package's charts: they hold their values and draw nothing.
using System.Collections.Generic;
using SkiaSharp;

namespace Microcharts
{
    public abstract class Chart
    {
        public IEnumerable<ChartEntry> Entries { get; set; }

        public bool IsAnimated { get; set; }

        public float Margin { get; set; }

        public float MinValue { get; set; }

        public float MaxValue { get; set; }

        public SKTypeface Typeface { get; set; }
    }

    public class BarChart : Chart
    {
        public byte BarAreaAlpha { get; set; }
    }

    public class RadialGaugeChart : Chart
    {
        public float LineSize { get; set; }

        /// <summary>
        /// The app's name for the entries.
        /// </summary>
        public IEnumerable<ChartEntry> Source
        {
            get => Entries;
            set => Entries = value;
        }
    }

    /// <summary>
    /// For the app's own DonutChart view (Controls/Charts), whose XAML sets HoleRadius and LineSize.
    /// </summary>
    public class DonutChart : Chart
    {
        public float HoleRadius { get; set; }

        public float LineSize { get; set; }
    }
}
