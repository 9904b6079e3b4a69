/*
 * Code-behind for a compiled-XAML Xamarin.Forms page whose only logic is loading its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransferAirtimeView : ContentPage
    {
        public TransferAirtimeView()
        {
            // Builds the controls declared in the paired XAML, so named elements exist only after
            // this call.
            InitializeComponent();
        }
    }
}
