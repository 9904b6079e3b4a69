/*
 * A Xamarin.Forms page with no logic of its own; its layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.GetHelp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SMSUsView : ContentPage
    {
        public SMSUsView()
        {
            // Builds the XAML-declared controls; any named elements stay null until this call
            // runs.
            InitializeComponent();
        }
    }
}
