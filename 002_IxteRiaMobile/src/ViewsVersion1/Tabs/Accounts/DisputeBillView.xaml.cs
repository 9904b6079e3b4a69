/*
 * Code-behind for a Xamarin.Forms page whose layout comes from build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DisputeBillView : ContentPage
    {
        public DisputeBillView()
        {
            // Loads the XAML-defined controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
