using Xamarin.Forms;

namespace IxteRia.Mobile.Utils
{
    /// <summary>
    /// Attached properties a page sets for the navigation bar it is shown under.
    /// </summary>
    public static class NavigationBarAttachedProperty
    {
        /// <summary>
        /// Colour of the bar's title and buttons for this page; Color.Default leaves the choice to
        /// the navigation page.
        /// </summary>
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.CreateAttached("TextColor", typeof(Color), typeof(NavigationBarAttachedProperty), Color.Default);

        public static Color GetTextColor(BindableObject view)
        {
            return (Color)view.GetValue(TextColorProperty);
        }
    }
}
