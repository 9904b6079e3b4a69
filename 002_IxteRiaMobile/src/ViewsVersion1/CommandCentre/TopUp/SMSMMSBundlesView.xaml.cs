using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    /// <summary>
    /// The page of SMSMMSBundlesViewModel: the SMS/MMS bundles and payment methods to tick; Next confirms.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SMSMMSBundlesView : ContentPage
    {
        public SMSMMSBundlesView()
        {
            InitializeComponent();
        }
    }
}
