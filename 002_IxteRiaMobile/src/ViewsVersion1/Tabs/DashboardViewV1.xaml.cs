/*
 * Code-behind for a XAML content page; its only logic loads the page's compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardViewV1 : ContentPage
    {
        public DashboardViewV1()
        {
            // Creates the controls declared in the XAML before the page is shown.
            InitializeComponent();
        }
    }
}
