/*
 * Code-behind for a content page whose XAML markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class RoamingStatusSuccessView : ContentPage
    {
        public RoamingStatusSuccessView()
        {
            // Builds the controls declared in the XAML; they don't exist until this runs.
            InitializeComponent();
        }
    }
}
