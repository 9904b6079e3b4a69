// Stand-in for the Rg.Plugins.Popup package's PopupNavigation: pushes and pops popups as modal pages on the
// application's main page.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        public static PopupNavigation Instance { get; } = new PopupNavigation();

        static INavigation Navigation => Application.Current.MainPage.Navigation;

        public Task PushAsync(PopupPage page, bool animate = true) => Navigation.PushModalAsync(page, animate);

        public Task PopAsync(bool animate = true) => Navigation.PopModalAsync(animate);
    }
}
