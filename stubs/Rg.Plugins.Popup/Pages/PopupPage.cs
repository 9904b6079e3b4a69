// Stand-in for the Rg.Plugins.Popup package's PopupPage: a ContentPage shown as a modal page.
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
    }
}
