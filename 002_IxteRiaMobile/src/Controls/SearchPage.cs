using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// ContentPage with a search text that its page binds two-way to the view model's search term.
    /// </summary>
    public class SearchPage : ContentPage
    {
        public static readonly BindableProperty SearchTextProperty = BindableProperty.Create(nameof(SearchText), typeof(string), typeof(SearchPage), null, BindingMode.TwoWay);

        public string SearchText
        {
            get => (string)GetValue(SearchTextProperty);
            set => SetValue(SearchTextProperty, value);
        }
    }
}
