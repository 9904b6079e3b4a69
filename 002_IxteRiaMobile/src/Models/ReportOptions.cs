namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// Report settings of the data web view; only named by an alias, no member is used.
    /// </summary>
    public class ReportOptions
    {
    }
}
