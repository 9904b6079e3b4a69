/*
 * Code-behind for a ContentView whose layout is defined in XAML and compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardDataTemplate : ContentView
    {
        public DashboardDataTemplate()
        {
            // Builds the XAML-defined children; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
