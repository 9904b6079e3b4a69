/*
 * Four role values; Empty is 0 and therefore the default.
 */
namespace IxteRia.Mobile.Models.Notification
{
    public enum Role
    {
        Empty,

        Heh,

        Test1,

        What
    }
}
