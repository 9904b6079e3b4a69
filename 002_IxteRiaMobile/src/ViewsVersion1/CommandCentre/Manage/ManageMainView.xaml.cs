using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    /// <summary>
    /// The page of ManageMainViewModel: its menu tiles; a tap opens the tile's page through GotoSelectedPrepaidCommand.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageMainView : ContentPage
    {
        public ManageMainView()
        {
            InitializeComponent();
        }
    }
}
