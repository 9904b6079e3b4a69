using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    /// <summary>
    /// The page of PromotionsViewModel: the banner carousel and the promotion cards under it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionsView : ContentPage
    {
        public PromotionsView()
        {
            InitializeComponent();
        }
    }
}
