using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// Loading view with a see-through background: a running activity indicator over the page behind it.
    /// </summary>
    public class transparentLoaderView : ContentView
    {
        public transparentLoaderView()
        {
            BackgroundColor = Color.Transparent;
            Content = new ActivityIndicator { IsRunning = true, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        }
    }
}
