/*
 * Code-behind for a Xamarin.Forms content page whose constructor loads the page's compiled XAML
 * layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardViewV2 : ContentPage
    {
        public DashboardViewV2()
        {
            // Must run first in the constructor, because XAML-named controls stay unassigned until
            // this call creates them.
            InitializeComponent();
        }

        private void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
        }
    }
}
