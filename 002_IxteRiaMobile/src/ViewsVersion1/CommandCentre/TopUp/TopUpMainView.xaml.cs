/*
 * Code-behind for a Xamarin.Forms page whose compiled XAML markup is its only content.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TopUpMainView : ContentPage
    {
        public TopUpMainView ()
        {
            // Builds the controls declared in the page's XAML.
            InitializeComponent ();
        }
    }
}
