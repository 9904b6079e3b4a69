/*
 * Two drawable shapes for carousel indicators: Circle or Square.
 */
namespace IxteRia.Mobile.Controls.CarouselView
{
    public enum IndicatorsShape
    {
        Circle,
        Square
    }
}
