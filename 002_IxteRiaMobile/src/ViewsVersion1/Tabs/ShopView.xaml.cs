/*
 * Page whose content comes entirely from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShopView : ContentPage
    {
        public ShopView()
        {
            // Builds the XAML controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
