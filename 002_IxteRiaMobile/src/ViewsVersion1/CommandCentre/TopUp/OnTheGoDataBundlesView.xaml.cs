/*
 * Shows a Xamarin.Forms page whose layout is defined in its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnTheGoDataBundlesView : ContentPage
    {
        public OnTheGoDataBundlesView()
        {
            // Builds the XAML content; named elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
