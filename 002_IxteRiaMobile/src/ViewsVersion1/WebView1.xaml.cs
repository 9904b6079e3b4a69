using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    /// <summary>
    /// The page of WebViewModel1: the airtime card payment page in a web view.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebView1 : ContentPage
    {
        public WebView1()
        {
            InitializeComponent();
        }
    }
}
