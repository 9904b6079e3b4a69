using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// ProgressBar of the usage and product cards (a renderer may restyle it; it adds nothing of its own).
    /// </summary>
    public class CustomProgressBar : ProgressBar
    {
    }
}
