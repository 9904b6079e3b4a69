namespace IxteRia.Mobile.Models.MADModels.Responses
{
    /// <summary>
    /// Reply to renaming an account or service; only its result fields are checked.
    /// </summary>
    public class UpdateAccountServiceFriendlyNameResponse : BaseResponse
    {
    }
}
