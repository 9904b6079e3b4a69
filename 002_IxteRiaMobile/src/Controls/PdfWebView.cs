/*
 * Turns each new Uri string into the WebView's Source, so binding Uri loads that address.
 */
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// WebView that opens the document at Uri (a PDF link).
    /// </summary>
    public class PdfWebView : WebView
    {
        public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(string), typeof(PdfWebView), null, propertyChanged: OnUriChanged);

        public string Uri
        {
            get => (string)GetValue(UriProperty);
            set => SetValue(UriProperty, value);
        }

        /// <summary>
        /// Null clears the source; any other string becomes a URL source exactly as given.
        /// </summary>
        private static void OnUriChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((PdfWebView)bindable).Source = newValue == null ? null : new UrlWebViewSource { Url = (string)newValue };
        }
    }
}
