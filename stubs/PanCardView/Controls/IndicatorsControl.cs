// Stand-in for the PanCardView package's IndicatorsControl: the page dots, drawn by nothing here.
using Xamarin.Forms;

namespace PanCardView.Controls
{
    public class IndicatorsControl : View
    {
    }
}
