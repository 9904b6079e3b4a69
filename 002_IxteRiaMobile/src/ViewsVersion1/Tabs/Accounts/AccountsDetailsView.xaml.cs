/*
 * Code-behind for a Xamarin.Forms page whose content comes from XAML compiled at build time; it
 * adds no logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountsDetailsView : ContentPage
    {
        public AccountsDetailsView()
        {
            // Builds the controls declared in the XAML, so named elements are unavailable before
            // this call.
            InitializeComponent();
        }
    }
}
