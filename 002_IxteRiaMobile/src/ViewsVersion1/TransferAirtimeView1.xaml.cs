/*
 * Code-behind for a Xamarin.Forms page whose constructor only builds its XAML-declared layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransferAirtimeView1 : ContentPage
    {

        public TransferAirtimeView1()
        {
            // Named XAML elements stay null until this call.
            InitializeComponent();

        }

    }
}
