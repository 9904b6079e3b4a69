namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
    /// <summary>
    /// Kind of support case to log; no caller names a value yet.
    /// </summary>
    public enum CaseType
    {
    }
}
