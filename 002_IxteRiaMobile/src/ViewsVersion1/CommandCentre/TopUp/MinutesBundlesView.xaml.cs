/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MinutesBundlesView : ContentPage
    {
        public MinutesBundlesView()
        {
            // Builds the XAML-defined controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
