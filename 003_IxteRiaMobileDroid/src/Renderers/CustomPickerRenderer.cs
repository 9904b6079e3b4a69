/*
 * Renders the CustomPicker control on Android. When the element is attached, it can replace the
 * control's background with a scaled image aligned to the right. It also applies the placeholder
 * colour to the hint and shows the error text. Later property changes to the error text or
 * placeholder colour are pushed to the native control. The cast element is cached in a field for
 * that use.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.Droid.Renderers;
using Xamarin.Forms.Platform.Android.AppCompat;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ViewGroup = Android.Views.ViewGroup;
using Picker = Xamarin.Forms.Picker;

[assembly: ExportRenderer(typeof(CustomPicker), typeof(CustomPickerRenderer))]
namespace IxteRia.Mobile.Droid.Renderers
{
    public class CustomPickerRenderer : Xamarin.Forms.Platform.Android.AppCompat.PickerRenderer
    {
        #region Fields -->
        CustomPicker element = null;
        #endregion

        #region Constructors -->
        public CustomPickerRenderer(Context context) : base(context) { }
        #endregion

        #region Methods --> 

        /// <summary>
        /// Event that detects if an element has been changed.
        /// </summary>
        /// <param name="e">Device's event data</param>
        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            // The cached element is read by OnElementPropertyChanged, which has no cast of its
            // own.
            element = (CustomPicker)Element;

            if (Control != null && Element != null)
            {
                if (!string.IsNullOrEmpty(element.Image))
                {
                    // The background is set only when an image name is given; otherwise the
                    // control keeps its default background.
                    Control.Background = AddPickerStyles(element.Image);
                }

                Control.SetHintTextColor(element.PlaceholderColor.ToAndroid());
                // An empty or null ErrorText sets Error to null, which clears any error shown on
                // the control.
                Control.Error = !string.IsNullOrEmpty(element.ErrorText) ? element.ErrorText : null;
            }
        }

        /// <summary>
        /// Event that detects changes in an element's properties.
        /// </summary>
        /// <param name="sender">CustomPickerRenderer</param>
        /// <param name="e">Device's event data</param>
        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only these two properties are mirrored after attach; a change to Image is not
            // applied again.
            if (e.PropertyName == CustomPicker.ErrorTextProperty.PropertyName)
            {
                Control.Error = !string.IsNullOrEmpty(element.ErrorText) ? element.ErrorText : null;
            }

            if (e.PropertyName == CustomPicker.PlaceholderColorProperty.PropertyName)
            {
                Control.SetHintTextColor(element.PlaceholderColor.ToAndroid());
            }
        }

        /// <summary>
        /// Adds styles to the picker control.
        /// </summary>
        /// <param name="imagePath">Path to the image to use as dropdown indicator</param>
        /// <returns>
        /// The styled picker
        /// </returns>
        public global::Android.Graphics.Drawables.LayerDrawable AddPickerStyles(string imagePath)
        {
            global::Android.Graphics.Drawables.LayerDrawable _LayerDrawable = new global::Android.Graphics.Drawables.LayerDrawable(new Drawable[] { GetDrawable(imagePath) });
            // The arguments are layer 0, then left, top, right and bottom insets of 0, 0, 5 and 0,
            // so the image sits 5 pixels in from the right edge.
            _LayerDrawable.SetLayerInset(0, 0, 0, 5, 0);

            return _LayerDrawable;
        }

        private BitmapDrawable GetDrawable(string imagePath)
        {
            // The resource must resolve to a BitmapDrawable, or this cast throws.
            var _bitmap = ((BitmapDrawable)ResourceManager.GetDrawable(Context, imagePath)).Bitmap;
            // The bitmap is scaled to 20 by 20 pixels with filtering. Right gravity keeps it at
            // the right end of the background.
            return new BitmapDrawable(Resources, Bitmap.CreateScaledBitmap(_bitmap, 20, 20, true)) { Gravity = global::Android.Views.GravityFlags.Right };
        }
        #endregion
    }
}
