/*
 * Three Href values numbered 0 to 2, with HrefTest1 first.
 */
namespace IxteRia.Mobile.Models.Notification
{
    public enum Href
    {
        HrefTest1,

        RelatedParty2,

        Test1
    }
}
