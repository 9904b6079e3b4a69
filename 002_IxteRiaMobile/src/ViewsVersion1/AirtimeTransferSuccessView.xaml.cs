/*
 * A page whose whole layout comes from its compiled XAML, with no code-behind logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AirtimeTransferSuccessView : ContentPage
    {
        public AirtimeTransferSuccessView()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
