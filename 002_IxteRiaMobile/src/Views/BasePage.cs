using Xamarin.Forms;

namespace IxteRia.Mobile.Views
{
    /// <summary>
    /// Base page of AggregateTrafficView.
    /// </summary>
    public class BasePage : ContentPage
    {
    }
}
