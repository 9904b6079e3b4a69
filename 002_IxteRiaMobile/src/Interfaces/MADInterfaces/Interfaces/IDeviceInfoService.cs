/*
 * Read-only contract describing the device: screen size and scale, app version, manufacturer and
 * model, operating system names and version, front and rear camera availability, and whether it is
 * a simulator.
 */
namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
	public interface IDeviceInfoService
	{
        int ScreenHeight { get; }
        int ScreenWidth { get; }
        int Scale { get; }
        string AppVersion { get; }
        string Manufacturer { get; }
        string Model { get; }
        string OperatingSystem { get; }
        string OperatingSystemShort { get; }
        string OperatingSystemVersion { get; }
        bool IsFrontCameraAvailable { get; }
        bool IsRearCameraAvailable { get; }
        bool IsSimulator { get; }
    }
}
