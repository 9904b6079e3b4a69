/*
 * Xamarin.Forms page code-behind whose content comes from build-time compiled XAML; it adds no
 * behaviour of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OutOfBundlesRedirectView : ContentPage
    {
        public OutOfBundlesRedirectView()
        {
            // Builds the controls declared in the XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
