/*
 * Three referred types; Customer is 0 and the default.
 */
namespace IxteRia.Mobile.Models.Track.TroubleTicket
{
    public enum ReferredType
    {
        Customer,

        CustomerBill,

        Individual
    }
}
