// Stand-in for Xamarin.Essentials DeviceInfo, DevicePlatform and AppInfo: the host plays an Android phone,
// so the platform is Android and the app version is the Android head's (its manifest's versionName); the
// manufacturer, model and OS version are this machine's.
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public readonly struct DevicePlatform
    {
        readonly string devicePlatform;

        DevicePlatform(string devicePlatform) => this.devicePlatform = devicePlatform;

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public override string ToString() => devicePlatform ?? string.Empty;
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static string Manufacturer => ReadMachineFact("/sys/class/dmi/id/sys_vendor") ?? "Linux";

        public static string Model => ReadMachineFact("/sys/class/dmi/id/product_name") ?? Environment.MachineName;

        public static string VersionString => Environment.OSVersion.Version.ToString();

        static string ReadMachineFact(string path)
        {
            try
            {
                var text = File.ReadAllText(path).Trim();
                return text.Length > 0 ? text : null;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return null;
            }
        }
    }

    public static class AppInfo
    {
        public static string VersionString => "1.0";
    }
}
