// Stand-in for the Xamarin.Forms.PancakeView package's gradient stops: plain values for BackgroundGradientStops.
using System.Collections.Generic;

namespace Xamarin.Forms.PancakeView
{
    public class GradientStop
    {
        public Color Color { get; set; }

        public float Offset { get; set; }
    }

    public class GradientStopCollection : List<GradientStop>
    {
    }
}
