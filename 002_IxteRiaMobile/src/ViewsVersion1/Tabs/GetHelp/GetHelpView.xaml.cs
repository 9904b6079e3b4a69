using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.GetHelp
{
    /// <summary>
    /// The page of GetHelpViewModel: its menu items; a tap opens the item.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GetHelpView : ContentPage
    {
        public GetHelpView()
        {
            InitializeComponent();
        }
    }
}
