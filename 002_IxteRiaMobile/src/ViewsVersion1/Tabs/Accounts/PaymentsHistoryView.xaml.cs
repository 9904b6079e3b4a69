/*
 * Code-behind for a page whose XAML is compiled at build time; its constructor only loads that
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentsHistoryView : ContentPage
    {
        public PaymentsHistoryView()
        {
            // Builds the controls declared in XAML, so named elements stay null until this call
            // runs.
            InitializeComponent();
        }
    }
}
