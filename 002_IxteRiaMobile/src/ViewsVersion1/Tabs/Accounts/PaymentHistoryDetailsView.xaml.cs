/*
 * Code-behind for a Xamarin.Forms page whose layout comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentHistoryDetailsView : ContentPage
    {
        public PaymentHistoryDetailsView()
        {
            // Builds the XAML-declared controls, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
