/*
 * Defines a Xamarin.Forms page whose content comes entirely from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPUKView : ContentPage
    {
        public ViewPUKView()
        {
            // Loads the controls declared in the XAML.
            InitializeComponent();
        }
    }
}
