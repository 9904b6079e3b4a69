/*
 * Four name values; Empty is 0 and the default.
 */
namespace IxteRia.Mobile.Models.Notification
{
    public enum Name
    {
        Empty,

        RelatedParty1,

        RelatedParty2,

        Test1
    }
}
