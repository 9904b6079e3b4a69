/*
 * Backs a Xamarin.Forms content page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InternationalRoamingView : Xamarin.Forms.ContentPage
    {
        public InternationalRoamingView()
        {
            // Builds the XAML-defined layout; named elements are usable only after this call.
            InitializeComponent();
        }
    }
}
