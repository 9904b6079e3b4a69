// Stand-in for the Xamarin.Forms.PancakeView package's Border: plain values for PancakeView.Border.
namespace Xamarin.Forms.PancakeView
{
    public class Border
    {
        public Color Color { get; set; }

        public int Thickness { get; set; }
    }
}
