using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxteRia.Mobile.Constants;
using System.ComponentModel.DataAnnotations;
using Microsoft.AppCenter.Analytics;
using IxteRia.Mobile.ViewModels.Version1;
using IxteRia.Mobile.ViewModels.Version1.Pages;

namespace IxteRia.Mobile.ViewsVersion1 {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotUsernameView : ContentPage {
        

        /// <summary>
        /// No BindingContext is set here, so the IDTypes, Email and EmailErrorText bindings stay
        /// empty until one is assigned.
        /// </summary>
        public ForgotUsernameView() {
            InitializeComponent();
            
        }
    }
}
