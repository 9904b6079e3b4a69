/*
 * Code-behind for a Xamarin.Forms page whose whole layout comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Subscription
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceDetailsView : ContentPage
    {
        public DeviceDetailsView()
        {
            // Builds the XAML-defined controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
