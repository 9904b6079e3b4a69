/*
 * Declares an empty class with no access modifier, so it is internal to its assembly.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    class OtherMethodResponse
    {
    }
}
