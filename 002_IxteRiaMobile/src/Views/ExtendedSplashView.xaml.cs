using Xamarin.Forms;

namespace IxteRia.Mobile.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.PancakeView;

    public partial class ExtendedSplashView : ContentPage
    {
        public ExtendedSplashView()
        {
            // The layout needs the PrirodexBlue, Rainbow and WhiteColor resources to resolve.
            InitializeComponent();
        }
    }
}
