/*
 * Builds the view and a template for a centered label saying bundles are unavailable, styled with
 * the "PrirodexBold" font resource when one is defined; the template is built on request and looks
 * up the font each time it makes a label.
 */
using IxteRia.Mobile.ViewModels;
using Xamarin.Forms;
namespace IxteRia.Mobile.ViewsVersion1
{
    public partial class BundlesView
    {
        public BundlesView(BundlesViewModel viewModel = null)
        {
            InitializeComponent();
            // Skipping null leaves BindingContext as InitializeComponent left it, so an inherited
            // or markup-set context is kept.
            if (viewModel != null)
            {
                BindingContext = viewModel;
            }
        }

        private DataTemplate CreateBundlesUnavailableTemplate()
        {
            // The lambda runs each time the template creates content, so every use gets its own
            // label.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = "Bundles unavailable, please select a different bundle type."
                };

                object fontFamily;
                // Page resources are checked before application resources, so a page-level
                // "PrirodexBold" overrides the app-wide one; if neither defines it, the label
                // keeps the default font.
                if (Resources != null && Resources.TryGetValue("PrirodexBold", out fontFamily))
                {
                    // A non-string resource yields null here, not an exception.
                    label.FontFamily = fontFamily as string;
                }
                else if (Application.Current != null && Application.Current.Resources != null
                    && Application.Current.Resources.TryGetValue("PrirodexBold", out fontFamily))
                {
                    label.FontFamily = fontFamily as string;
                }

                return label;
            });
        }
    }
}
