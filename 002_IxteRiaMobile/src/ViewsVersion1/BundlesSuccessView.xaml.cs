/*
 * Code-behind for a Xamarin.Forms page whose layout comes from compiled XAML.
 */
using IxteRia.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BundlesSuccessView : ContentPage
    {
        public BundlesSuccessView()
        {
            // Builds the XAML-declared controls; code touching them must run after this call.
            InitializeComponent();
        }
    }
}
