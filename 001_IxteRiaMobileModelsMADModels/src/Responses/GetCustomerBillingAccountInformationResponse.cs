namespace IxteRia.Mobile.Models.MADModels.Responses
{
    /// <summary>
    /// Reply of the customer billing account information call. The app reads nothing of it
    /// beyond the common result fields.
    /// </summary>
    public class GetCustomerBillingAccountInformationResponse : BaseResponse
    {
    }
}
