/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransferDataBundlesView2 : ContentPage
    {
        public TransferDataBundlesView2()
        {
            // Builds the controls declared in XAML; named elements stay unset until this call
            // runs.
            InitializeComponent(); 
        }
    }
}
