/*
 * Three author values numbered 0 to 2 in declaration order.
 */
namespace IxteRia.Mobile.Models.Track.TroubleTicket
{
    public enum Author
    {
        DecemberBill,

        GustaveFlaubert,

        MrJackHide
    }
}
