using System.ComponentModel;
using Android.Content;
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ExtendedEntry), typeof(ExtendedEntryRenderer))]
namespace IxteRia.Mobile.Droid.Renderers
{
    /// <summary>
    /// Shows an ExtendedEntry's ErrorText as the EditText's error, unless ErrorDisplay is None.
    /// </summary>
    public class ExtendedEntryRenderer : EntryRenderer
    {
        public ExtendedEntryRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            UpdateError();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == ExtendedEntry.ErrorTextProperty.PropertyName || e.PropertyName == ExtendedEntry.ErrorDisplayProperty.PropertyName)
                UpdateError();
        }

        void UpdateError()
        {
            // An empty ErrorText clears the error indicator instead of showing an empty one.
            if (Control != null && Element is ExtendedEntry entry)
                Control.Error = entry.ErrorDisplay != ErrorDisplay.None && !string.IsNullOrEmpty(entry.ErrorText) ? entry.ErrorText : null;
        }
    }
}
