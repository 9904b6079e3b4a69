// The app-specific part of the host: the app's platform services (what the Android head registers), its App and
// its own navigation service for the `open` command.
using System;
using System.Linq;
using System.Threading.Tasks;
using IxteRia.Mobile;
using IxteRia.Mobile.Interfaces;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using IxteRia.Mobile.Services.Navigation;
using IxteRia.Mobile.ViewModels.Base;
using SkiaSharp;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace HeadlessHost
{
    static class AppWiring
    {
        public static void Register()
        {
            DependencyService.Register<IDeviceInfoService, HeadlessDeviceInfoService>();
            DependencyService.Register<IAssetHelper, HeadlessAssetHelper>();
        }

        public static Application CreateApp() => new App();

        /// <summary>Navigates to a view model, named by its simple name, through the app's own navigation service.</summary>
        public static Task Open(string viewModelName)
        {
            var type = typeof(App).Assembly.GetTypes().FirstOrDefault(t => t.Name == viewModelName && typeof(ViewModelBase).IsAssignableFrom(t))
                ?? throw new ArgumentException($"no view model {viewModelName}");
            return Locator.Instance.Resolve<INavigationService>().NavigateToAsync(type);
        }

        /// <summary>The error text the app's ExtendedEntry shows under the field, if any.</summary>
        public static string ErrorText(Element element) => (element as IxteRia.Mobile.Controls.ExtendedEntry)?.ErrorText;
    }

    /// <summary>The device facts the Android head gives, from this machine (a phone-sized virtual device).</summary>
    sealed class HeadlessDeviceInfoService : IDeviceInfoService
    {
        public int ScreenHeight => 1920;
        public int ScreenWidth => 1080;
        public int Scale => 3;
        public string AppVersion => AppInfo.VersionString;
        public string Manufacturer => DeviceInfo.Manufacturer;
        public string Model => DeviceInfo.Model;
        public string OperatingSystem => "Android";
        public string OperatingSystemShort => "Droid";
        public string OperatingSystemVersion => DeviceInfo.VersionString;
        public bool IsFrontCameraAvailable => false;
        public bool IsRearCameraAvailable => false;
        public bool IsSimulator => true;
    }

    /// <summary>The app's fonts are not on this machine: SkiaSharp's default typeface for both weights.</summary>
    sealed class HeadlessAssetHelper : IAssetHelper
    {
        public SKTypeface GetSkiaTypefaceFromAssetFontRegular() => SKTypeface.Default;

        public SKTypeface GetSkiaTypefaceFromAssetFontBold() => SKTypeface.Default;
    }
}
