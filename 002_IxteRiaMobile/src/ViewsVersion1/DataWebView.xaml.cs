/*
 * Content page whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataWebView : ContentPage
    {
        public DataWebView()
        {
            // Builds the controls declared in XAML; without this call the page is empty.
            InitializeComponent();
        }
    }
}
