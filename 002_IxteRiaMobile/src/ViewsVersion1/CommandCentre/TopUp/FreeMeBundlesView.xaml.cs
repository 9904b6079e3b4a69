/*
 * Xamarin.Forms page whose constructor only builds its layout from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FreeMeBundlesView : ContentPage
    {
        public FreeMeBundlesView()
        {
            // Creates the XAML-declared controls; fields for named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
