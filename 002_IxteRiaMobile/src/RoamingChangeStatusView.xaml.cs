/*
 * Xamarin.Forms page whose constructor builds its XAML-declared layout.
 */
using Xamarin.Forms;

namespace IxteRia.Mobile
{
    public partial class RoamingChangeStatusView : ContentPage
    {
        public RoamingChangeStatusView()
        {
            // Creates the page's controls; references to them fail before this runs.
            InitializeComponent();
        }
    }
}
