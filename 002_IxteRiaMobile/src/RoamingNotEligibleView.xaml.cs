using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile
{
    /// <summary>
    /// The page of RoamingNotEligibleViewModel: the number cannot change its roaming status.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoamingNotEligibleView : ContentPage
    {
        public RoamingNotEligibleView()
        {
            InitializeComponent();
        }
    }
}
