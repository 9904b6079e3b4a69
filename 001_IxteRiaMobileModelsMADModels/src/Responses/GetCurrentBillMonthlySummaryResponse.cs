namespace IxteRia.Mobile.Models.MADModels.Responses
{
    /// <summary>
    /// Reply of the current bill's monthly summary call. The app names the type only, so it
    /// holds just the common result fields.
    /// </summary>
    public class GetCurrentBillMonthlySummaryResponse : BaseResponse
    {
    }
}
