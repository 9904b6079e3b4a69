/*
 * Three order states; Acknowledged and StateAcknowledged are distinct values, 0 and 2.
 */
namespace IxteRia.Mobile.Models.Order
{
    public enum State
    {
        Acknowledged,

        Pending,

        StateAcknowledged
    }
}
