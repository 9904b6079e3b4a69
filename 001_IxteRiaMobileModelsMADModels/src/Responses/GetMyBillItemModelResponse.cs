namespace IxteRia.Mobile.Models.MADModels.Responses
{
    /// <summary>
    /// Reply behind one bill item. The app names the type only, so it holds just the common
    /// result fields.
    /// </summary>
    public class GetMyBillItemModelResponse : BaseResponse
    {
    }
}
