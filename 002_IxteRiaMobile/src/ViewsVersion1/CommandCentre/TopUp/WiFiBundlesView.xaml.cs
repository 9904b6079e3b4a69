/*
 * Page whose code only loads its layout, which the XamlCompilation attribute compiles at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WiFiBundlesView : ContentPage
    {
        public WiFiBundlesView()
        {
            InitializeComponent();
        }
    }
}
