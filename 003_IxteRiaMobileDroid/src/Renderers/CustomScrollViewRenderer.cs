/*
 * Renders the CustomScrollView control on Android. When an element is attached, it copies that
 * element's vertical and horizontal scrollbar flags to the native view. It also stops the
 * scrollbars from fading out.
 */
using Android.Content;
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.Droid.Renderers;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(CustomScrollView), typeof(CustomScrollViewRenderer))]
namespace IxteRia.Mobile.Droid.Renderers
{
    class CustomScrollViewRenderer : ScrollViewRenderer
    {
        public CustomScrollViewRenderer(Context context) : base(context) { }

        protected override async void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);
            // NewElement is null when the renderer is detached, so the cast and property read
            // are skipped then.
            if (e.NewElement != null)
            {
                // The cast assumes the element is a CustomScrollView; any other element type
                // throws here.
                VerticalScrollBarEnabled = ((CustomScrollView)e.NewElement).IsVerticalScrollbarEnabled;
                HorizontalScrollBarEnabled = ((CustomScrollView)e.NewElement).IsHorizontalScrollbarEnabled;
            }
            // This runs even when NewElement is null. With fading off, enabled scrollbars stay
            // shown instead of hiding after scrolling.
            ScrollbarFadingEnabled = false;
        }
    }
}
