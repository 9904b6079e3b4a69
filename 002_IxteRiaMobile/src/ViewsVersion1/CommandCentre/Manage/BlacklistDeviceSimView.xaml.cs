/*
 * A Xamarin.Forms page whose content is defined entirely in its XAML, compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlacklistDeviceSimView : ContentPage
    {
        public BlacklistDeviceSimView()
        {
            // Builds the XAML-defined content; skipping this leaves the page empty.
            InitializeComponent ();
        }
    }
}
