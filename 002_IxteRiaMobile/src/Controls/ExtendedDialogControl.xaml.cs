/*
 * A popup page whose content is declared in XAML compiled at build time.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExtendedDialogControl : PopupPage
    {
        public ExtendedDialogControl()
        {
            // Builds the XAML-declared content; without this call the popup has no content.
            InitializeComponent();
        }
    }
}
