/*
 * Four display choices: chart, image, donut, or a no-data state.
 */
namespace IxteRia.Mobile.Models.Enums
{
    public enum ChartOrImage
    {
        Chart, Image, Donut, NoData
    }
}
