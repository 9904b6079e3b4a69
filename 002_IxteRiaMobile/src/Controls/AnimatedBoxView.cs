using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// Grey placeholder bar of a loading skeleton (ProductsViewV1's loading template).
    /// </summary>
    public class AnimatedBoxView : BoxView
    {
    }
}
