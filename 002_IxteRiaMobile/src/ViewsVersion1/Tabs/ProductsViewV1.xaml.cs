/*
 * Xamarin.Forms page code-behind whose layout comes entirely from its build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductsViewV1 : ContentPage
    {
        public ProductsViewV1()
        {
            // Builds the XAML-declared controls; until it runs, the page is empty.
            InitializeComponent();
        }
    }
}
