// Stand-in for the PanCardView package's CarouselView: a CardsView (it shows the selected card).
namespace PanCardView
{
    public class CarouselView : CardsView
    {
    }
}
