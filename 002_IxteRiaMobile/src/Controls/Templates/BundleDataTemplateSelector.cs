using IxteRia.Mobile.Models;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls.Templates
{
    /// <summary>
    /// Picks MessageDataTemplate for BundlesViewModel's "empty" row (no bundles) and RadioDataTemplate otherwise.
    /// </summary>
    public class BundleDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate MessageDataTemplate { get; set; }

        public DataTemplate RadioDataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return (item as PrepaidModel)?.Name == "empty" ? MessageDataTemplate : RadioDataTemplate;
        }
    }
}
