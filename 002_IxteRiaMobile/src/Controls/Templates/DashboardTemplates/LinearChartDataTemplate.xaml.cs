/*
 * Code-behind for an XAML-compiled content view whose constructor only loads its markup via
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls.Templates.DashboardTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LinearChartDataTemplate : ContentView
    {
        public LinearChartDataTemplate()
        {
            InitializeComponent();
        }
    }
}
