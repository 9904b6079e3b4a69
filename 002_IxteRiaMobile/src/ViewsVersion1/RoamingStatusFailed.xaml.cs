/*
 * Code-behind for a compiled XAML Xamarin.Forms page that adds no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoamingStatusFailed : ContentPage
    {
        public RoamingStatusFailed()
        {
            // Builds the XAML-declared controls; without it the page shows nothing.
            InitializeComponent();
        }
    }


}
