/*
 * Plain title-and-description pair for one chart entry.
 */
namespace IxteRia.Mobile.Models.MADModels
{
    public class ChartItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }
}
