// Stand-in for the Microcharts package's ChartEntry: one value of a chart and its colours.
using SkiaSharp;

namespace Microcharts
{
    public class ChartEntry
    {
        public ChartEntry(float value)
        {
            Value = value;
        }

        public float Value { get; }

        public SKColor Color { get; set; }

        public SKColor TextColor { get; set; }
    }
}
