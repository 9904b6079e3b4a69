/*
 * Code-behind for a Xamarin.Forms page whose content is defined in compiled XAML and only loaded
 * here.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransferDataBundlesView1 : ContentPage
    {
        public TransferDataBundlesView1 ()
        {
            // Builds the XAML-declared controls; named elements are null until this runs.
            InitializeComponent ();
        }
    }
}
