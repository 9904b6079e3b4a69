/*
 * Menu destinations, from Home at 0 through KitchenSink at 6.
 */
namespace IxteRia.Mobile.Models
{
    public enum MenuItemType
    {
        Home,
        Go,
        MyHome,
        Business,
        About,
        Connect,
        KitchenSink
    }
}
