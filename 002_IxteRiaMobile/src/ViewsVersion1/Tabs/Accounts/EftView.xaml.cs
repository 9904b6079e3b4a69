/*
 * Xamarin.Forms page code-behind whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EftView : ContentPage
    {
        public EftView()
        {
            // Builds the XAML-declared elements; named controls stay null until this runs.
            InitializeComponent();
        }
    }
}
