using System.Collections.Generic;
using IxteRia.Mobile.Models.Enums;

namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// One slide of the dashboard carousel: balance donuts, a banner image or the no-data slide.
    /// </summary>
    public class CarouselDataModel
    {
        public ChartOrImage ChartOrImage { get; set; }

        public List<ViewDetailedUsageModel> DonutChart { get; set; }

        public string ImageUrl { get; set; }
    }
}
