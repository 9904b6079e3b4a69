/*
 * Xamarin.Forms page with no logic of its own; its content comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Subscription
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpgradView : ContentPage
    {
        public UpgradView()
        {
            // Loads the XAML markup; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
