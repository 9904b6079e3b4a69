/*
 * Xamarin.Forms page that builds its compiled XAML layout and keeps the user on it when back is
 * pressed.
 */
using IxteRia.Mobile.Models;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TelbemexEmptyView : Xamarin.Forms.ContentPage
    {
        public TelbemexEmptyView()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the page is not popped.
            return true;
        }
    }
}
