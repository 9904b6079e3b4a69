/*
 * Reusable view whose layout lives in compiled XAML; the code-behind only loads that markup when
 * constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using IxteRia.Mobile.Controls;
using IxteRia.Mobile.Helpers.MaterialIcons;
using IxteRia.Mobile.Controls.Templates;

namespace IxteRia.Mobile.Views.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiniContentNavigationDataTemplate : ContentView
    {

        public MiniContentNavigationDataTemplate()
        {
            // Must run first so named XAML elements exist before any later use of them.
            this.InitializeComponent();
        }
    }
}
