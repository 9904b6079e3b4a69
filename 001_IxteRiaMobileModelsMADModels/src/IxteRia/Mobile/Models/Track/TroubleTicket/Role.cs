/*
 * Three ticket roles, separate from the Notification Role enum; Customer is 0.
 */
namespace IxteRia.Mobile.Models.Track.TroubleTicket
{
    public enum Role
    {
        Customer,

        DisputedBill,

        Owner
    }
}
