/*
 * Internal contract for dashboard child models: an unlimited flag, left and used titles, and a
 * read-only limited-bundles indicator.
 */
namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    internal interface IPersonalDashboardChildViewModel
    {
        bool IsUnlimited { get; set; }
        string LeftTitle { get; set; }
        string UsedTitle { get; set; }
        bool ContainsLimitedBundles { get; }
    }
}
