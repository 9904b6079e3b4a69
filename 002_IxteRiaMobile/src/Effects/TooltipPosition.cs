/*
 * Four sides a tooltip can be placed against.
 */
namespace IxteRia.Mobile.Effects
{

    public enum TooltipPosition
    {
        Top,
        Bottom,
        Left,
        Right
    }
}
