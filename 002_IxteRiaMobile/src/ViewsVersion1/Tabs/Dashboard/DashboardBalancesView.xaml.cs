/*
 * Code-behind for a Xamarin.Forms page whose layout comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardBalancesView : ContentPage
    {
        public DashboardBalancesView()
        {
            // Builds the XAML-declared controls; they stay null until this call runs.
            InitializeComponent();
        }
    }
}
