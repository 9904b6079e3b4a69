/*
 * Code-behind for a Xamarin.Forms page whose layout is defined in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderDetailsView : ContentPage
    {
        public OrderDetailsView()
        {
            // Loads the XAML layout, so it must run before any code touches the page's controls.
            InitializeComponent();
        }
    }
}
