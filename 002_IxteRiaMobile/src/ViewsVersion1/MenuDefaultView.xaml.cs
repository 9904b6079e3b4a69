/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from XAML compiled at build
 * time.
 */
using IxteRia.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuDefaultView : ContentView
    {
        public MenuDefaultView()
        {
            // Builds the elements declared in the XAML; named element fields stay null before this
            // call.
            InitializeComponent();
        }
    }
}
