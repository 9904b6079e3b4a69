/*
 * Connection kind; no named members, so any value is numeric only.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
    public enum ConnectionType
    {
    }
}
