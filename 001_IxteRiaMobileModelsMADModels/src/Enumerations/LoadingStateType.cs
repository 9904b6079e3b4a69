/*
 * Four loading states; Resting is 0, the default for unset values.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
    public enum LoadingStateType
    {
        Resting,

        Fetching,

        CompletedSuccess,

        CompletedFailed
    }
}
