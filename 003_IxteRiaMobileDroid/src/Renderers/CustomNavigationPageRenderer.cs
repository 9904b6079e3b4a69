/*
 * Replaces the renderer for every NavigationPage so the toolbar title text uses a font loaded from
 * the app's assets. OnViewAdded catches the toolbar when it is attached and subscribes to its
 * child additions. The handler then styles the first AppCompatTextView added and unsubscribes.
 */
using Android.Content;
using Android.Graphics;
using AndroidX.AppCompat.Widget;
using Android.Views;
using IxteRia.Mobile.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: ExportRenderer(typeof(NavigationPage), typeof(CustomNavigationPageRenderer))]
namespace IxteRia.Mobile.Droid.Renderers
{
    public class CustomNavigationPageRenderer : NavigationPageRenderer
    {
        #region Fields
        Toolbar toolbar;
        #endregion

        #region Constructors
        public CustomNavigationPageRenderer(Context context) : base(context)
        {
        }
        #endregion

        public override void OnViewAdded(Android.Views.View child)
        {
            base.OnViewAdded(child);
            // This is an exact type match, so subclasses of Toolbar are not picked up.
            if (child.GetType() == typeof(Toolbar))
            {
                toolbar = (Toolbar)child;
                toolbar.ChildViewAdded += Toolbar_ChildViewAdded;
            }
        }

        private void Toolbar_ChildViewAdded(object sender, ViewGroup.ChildViewAddedEventArgs e)
        {
            if (e.Child.GetType() == typeof(global::AndroidX.AppCompat.Widget.AppCompatTextView))
            {
                var v = (global::AndroidX.AppCompat.Widget.AppCompatTextView)e.Child;
                v.Typeface = Typeface.CreateFromAsset(Context.ApplicationContext.Assets, "Prirodex123-Regular.ttf"); //Change the font for your ToolbarTextView

                // Unsubscribing here means only the first AppCompatTextView added after the
                // toolbar gets the font.
                toolbar.ChildViewAdded -= Toolbar_ChildViewAdded;
            }
        }
    }
}
