/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GetStartedView : Xamarin.Forms.ContentPage
    {
        public GetStartedView()
        {
            // Builds the controls declared in the XAML markup.
            InitializeComponent();
        }
    }
}
