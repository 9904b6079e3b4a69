/*
 * Xamarin.Forms page whose content comes entirely from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataBundlesView : ContentPage
    {
        public DataBundlesView()
        {
            // Builds the XAML-defined controls, which are unset until this call.
            InitializeComponent();
        }
    }
}
