/*
 * Code-behind for a Xamarin.Forms page whose content is defined in build-compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountLockedView : ContentPage
    {
        public AccountLockedView()
        {
            // Builds the XAML-declared content; named elements stay null until this call.
            InitializeComponent();
        }
    }
}
