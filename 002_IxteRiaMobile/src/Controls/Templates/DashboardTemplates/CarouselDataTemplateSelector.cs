/*
 * Chooses which of four assignable templates renders a carousel item, going by the item's
 * ChartOrImage value and falling back to null when no template applies.
 */
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.Enums;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls.Templates.DashboardTemplates
{
    public class CarouselDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The four template properties are assigned from outside the class; any left unset makes
        /// the matching case return null.
        /// </summary>
        public DataTemplate ChartDataTemplate { get; set; }
        public DataTemplate ImageDataTemplate { get; set; }
        public DataTemplate DonutDataTemplate { get; set; }
        public DataTemplate NoDataTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The as cast gives null for any item that is not a CarouselDataModel, so such items
            // reach the null return below.
            var views = item as CarouselDataModel;

            if (views is null)
            {
                return null;
            }

            switch (views.ChartOrImage)
            {
                case ChartOrImage.Chart:
                    {
                        return ChartDataTemplate;
                    }
                case ChartOrImage.Image:        
                    {
                        return ImageDataTemplate;
                    }
                case ChartOrImage.Donut:
                    {
                        return DonutDataTemplate;
                    }
                case ChartOrImage.NoData:
                    {
                        return NoDataTemplate;
                    }
                // Any ChartOrImage value other than the four handled cases gets no template.
                default:
                    {
                        return null;
                    }
            }
        }
    }
}
