// Stand-in for the Microcharts.Forms package's ChartView, the view that draws its Chart (there a SkiaSharp
// canvas view): here a View that holds the chart and draws nothing.
using Xamarin.Forms;

namespace Microcharts.Forms
{
    public class ChartView : View
    {
        public Chart Chart { get; set; }
    }
}
