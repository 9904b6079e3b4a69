/*
 * Xamarin.Forms page whose XAML is compiled at build time; it has no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LetsHelpYouMoveView2 : ContentPage
    {
        public LetsHelpYouMoveView2()
        {
            // Builds the controls declared in the XAML; named elements stay null until this runs.
            InitializeComponent();
        }

	}
}
