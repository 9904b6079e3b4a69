#pragma warning disable 1591

namespace IxteRia.Mobile.ViewsVersion1 {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class EmergencyTopUpUnsuccessfullView : global::Xamarin.Forms.ContentPage {
        
        public EmergencyTopUpUnsuccessfullView() {
            this.InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
#pragma warning restore 1591
