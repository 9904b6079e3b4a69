/*
 * Three account kinds; Unknown, as value zero, is the default.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
    public enum AccountType
    {
        Unknown,
        Fixed,
        Mobile
    }
}
