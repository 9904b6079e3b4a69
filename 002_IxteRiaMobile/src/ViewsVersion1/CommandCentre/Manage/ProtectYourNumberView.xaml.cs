/*
 * A Xamarin.Forms page with no logic of its own; its layout comes from XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProtectYourNumberView : ContentPage
    {
        public ProtectYourNumberView()
        {
            // Builds the controls declared in the XAML; call it before touching any of them.
            InitializeComponent();
        }
    }
}
