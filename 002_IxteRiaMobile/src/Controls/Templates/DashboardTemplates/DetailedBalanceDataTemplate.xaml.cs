/*
 * Code-behind for a XAML view compiled ahead of time, adding no behavior beyond loading its
 * layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls.Templates.DashboardTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailedBalanceDataTemplate : ContentView
    {
        public DetailedBalanceDataTemplate()
        {
            InitializeComponent();
        }
    }
}
