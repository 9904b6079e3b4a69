/*
 * Defines a XAML-compiled page that cannot be left with the device back button.
 */
using IxteRia.Mobile.Models;
using Xamarin.Forms;
using Xamarin.Forms.StateSquid;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmptyHistoryView : ContentPage
    {
        public EmptyHistoryView()
        {
            InitializeComponent();
        }
        protected override bool OnBackButtonPressed()
        {
            // True marks the press as handled, so the page is not popped.
            return true;
        }
    }
}
