/*
 * A Xamarin.Forms page with no logic of its own; its XAML is compiled at build time.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TopUpConfirmationView : ContentPage
    {
        public TopUpConfirmationView()
        {
            // Builds the controls declared in the XAML; they cannot be used before this call.
            InitializeComponent();
        }
    }
}
