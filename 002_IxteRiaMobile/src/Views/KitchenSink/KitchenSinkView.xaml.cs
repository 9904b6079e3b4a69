/*
 * Page whose content is defined entirely in its XAML, compiled at build time, with no logic in
 * code-behind.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using IxteRia.Mobile.Controls;
using IxteRia.Mobile.Helpers.MaterialIcons;
using IxteRia.Mobile.Controls.Templates;

namespace IxteRia.Mobile.Views.KitchenSink
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KitchenSinkView : ContentPage
    {
        public KitchenSinkView()
        {
            // Builds the XAML-declared elements; without this call the page shows nothing.
            this.InitializeComponent();
        }
    }
}
