/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time; it only loads that
 * markup.
 */
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Services;
using IxteRia.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AirtimePaymentView : ContentPage
    {
        public AirtimePaymentView()
        {
            // Fields for named XAML elements stay null until this call.
            InitializeComponent();
        }
    }
}
