/*
 * Two carousel layout orientations: Horizontal or Vertical.
 */
namespace IxteRia.Mobile.Controls.CarouselView
{
    public enum CarouselViewOrientation
    {
        Horizontal,
        Vertical
    }
}
