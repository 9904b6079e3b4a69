/*
 * A content view whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls.XamlControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RadioButtonsControl : ContentView
    {
        public RadioButtonsControl()
        {
            // Builds the XAML-defined content; the view stays empty without this call.
            InitializeComponent();
        }
    }
}
