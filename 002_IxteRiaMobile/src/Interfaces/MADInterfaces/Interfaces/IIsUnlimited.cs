/*
 * Internal contract exposing a single read-write unlimited flag.
 */
namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    internal interface IIsUnlimited
    {
        bool IsUnlimited { get; set; }
    }
}
