/*
 * Three base type values numbered 0 to 2 in declaration order.
 */
namespace IxteRia.Mobile.Models.Notification
{
    public enum BaseType
    {
        ReasonWhyTheInteractionHappened,

        Test1,

        TimPartyInteraction2
    }
}
