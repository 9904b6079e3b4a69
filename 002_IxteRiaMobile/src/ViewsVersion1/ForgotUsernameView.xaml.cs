/*
 * Code-behind for a precompiled XAML page whose constructor only builds its declared controls.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Analytics;

namespace IxteRia.Mobile.ViewsVersion1 {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotUsernameView : ContentPage {
        

        public ForgotUsernameView() {
            // Named XAML elements stay null until this call runs.
            InitializeComponent();
            
        }
    }
}
