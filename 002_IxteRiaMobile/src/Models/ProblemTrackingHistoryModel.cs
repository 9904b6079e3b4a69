namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// The problem a query is entered for; the code reads no member of it.
    /// </summary>
    public class ProblemTrackingHistoryModel
    {
    }
}
