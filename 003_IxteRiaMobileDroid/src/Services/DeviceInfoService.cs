/*
 * Answers the shared code's device questions from live platform calls on every get: display size
 * and density from Xamarin.Essentials' DeviceDisplay, app and device facts from AppInfo and
 * DeviceInfo, and camera presence from Android's PackageManager. Only the two OS names are fixed
 * strings.
 */
using Android.App;
using Android.Content.PM;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using Xamarin.Essentials;

namespace IxteRia.Mobile.Droid.Services
{
    /// <summary>
    /// Android's device facts for the shared code (resolved through DependencyService).
    /// </summary>
    public class DeviceInfoService : IDeviceInfoService
    {
        /// <summary>
        /// MainDisplayInfo is in pixels; the int cast drops any fraction.
        /// </summary>
        public int ScreenHeight => (int)DeviceDisplay.MainDisplayInfo.Height;
        public int ScreenWidth => (int)DeviceDisplay.MainDisplayInfo.Width;
        /// <summary>
        /// The cast truncates, so a density of 2.75 reports 2 and 1.5 reports 1.
        /// </summary>
        public int Scale => (int)DeviceDisplay.MainDisplayInfo.Density;
        public string AppVersion => AppInfo.VersionString;
        public string Manufacturer => DeviceInfo.Manufacturer;
        public string Model => DeviceInfo.Model;
        public string OperatingSystem => "Android";
        public string OperatingSystemShort => "Droid";
        public string OperatingSystemVersion => DeviceInfo.VersionString;
        public bool IsFrontCameraAvailable => Application.Context.PackageManager.HasSystemFeature(PackageManager.FeatureCameraFront);
        /// <summary>
        /// Android's FeatureCamera means a camera facing away from the screen.
        /// </summary>
        public bool IsRearCameraAvailable => Application.Context.PackageManager.HasSystemFeature(PackageManager.FeatureCamera);
        public bool IsSimulator => DeviceInfo.DeviceType == DeviceType.Virtual;
    }
}
