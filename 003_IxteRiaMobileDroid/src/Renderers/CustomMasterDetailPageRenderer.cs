/*
 * Replaces the renderer for every MasterDetailPage. After each layout pass it loads a font from
 * the app's assets and sets it on each TextView that is a direct child of the toolbar.
 */
using Android.Content;
using Android.Graphics;
using IxteRia.Mobile.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: ExportRenderer(typeof(MasterDetailPage), typeof(CustomMasterDetailPageRenderer))]
namespace IxteRia.Mobile.Droid.Renderers
{
    public class CustomMasterDetailPageRenderer : MasterDetailPageRenderer
    {
        public CustomMasterDetailPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);

            // Looks the toolbar up by resource id in this renderer's view tree; the result is null
            // if that layout holds no such view.
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            if (toolbar != null)
            {
                for (int i = 0; i < toolbar.ChildCount; i++)
                {
                    var textView = toolbar.GetChildAt(i) as Android.Widget.TextView;

                    if (textView != null)
                    {
                        // The typeface is loaded again for each matching child on every layout
                        // pass.
                        Typeface tf = Typeface.CreateFromAsset(Context.ApplicationContext.Assets, "Prirodex123-Regular.ttf");
                        textView.Typeface = tf; //Change the font for your ToolbarTextView
                    }
                }
            }
        }
    }
}
