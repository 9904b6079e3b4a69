/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LITBundlesView : ContentPage
    {
        public LITBundlesView()
        {
            // Builds the XAML-defined controls, so run it before using any named element.
            InitializeComponent ();
        }
    }
}
