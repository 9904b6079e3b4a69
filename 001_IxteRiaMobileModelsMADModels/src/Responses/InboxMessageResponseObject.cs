/*
 * Declares a class with no members, so deserializing into it keeps no data.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class InboxMessageResponseObject
    {
    }
}
