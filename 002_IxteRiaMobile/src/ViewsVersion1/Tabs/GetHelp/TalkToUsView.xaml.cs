using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.GetHelp
{
    /// <summary>
    /// The page of TalkToUsViewModel: email, phone and SMS; a tap opens the item.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TalkToUsView : ContentPage
    {
        public TalkToUsView()
        {
            InitializeComponent();
        }
    }
}
