/*
 * Two sub-status values numbered 0 and 1 in declaration order.
 */
namespace IxteRia.Mobile.Models.Notification
{
    public enum SubStatus
    {
        StringInheritFromBusinessAbe,

        Test1
    }
}
