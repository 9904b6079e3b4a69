/*
 * Code-behind for a compiled XAML page that, once shown, can't be left with the device back
 * button.
 */
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Behaviors;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TelbemexOTPView : ContentPage
    {
        public TelbemexOTPView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true marks the press as handled, so Xamarin.Forms doesn't pop this page from
        /// the navigation stack.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // Prevent back navigation
            return true;
        }
    }
}
