/*
 * Declares a Xamarin.Forms View subclass that adds nothing but a parameterless constructor.
 */
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls.Tooltip
{
    public class ToolTipView : View
    {
        public ToolTipView()
        {
        }
    }
}
