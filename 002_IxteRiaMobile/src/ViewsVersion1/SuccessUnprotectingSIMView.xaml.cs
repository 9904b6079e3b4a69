using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    /// <summary>
    /// The page of SuccessUnprotectingSIMViewModel: the SIM was unprotected; Close App ends the app.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuccessUnprotectingSIMView : ContentPage
    {
        public SuccessUnprotectingSIMView()
        {
            InitializeComponent();
        }
    }
}
