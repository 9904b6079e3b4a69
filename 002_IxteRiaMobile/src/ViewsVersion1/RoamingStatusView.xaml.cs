/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using IxteRia.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.StateSquid;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoamingStatusView : ContentPage
    {
        public RoamingStatusView()
        {
            // Builds the XAML-declared elements, so named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
