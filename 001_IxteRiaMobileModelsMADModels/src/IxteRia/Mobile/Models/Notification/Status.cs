/*
 * Two status values; Booked is 0 and the default.
 */
namespace IxteRia.Mobile.Models.Notification
{
    public enum Status
    {
        Booked,

        StringInheritFromBusinessAbe
    }
}
