// Stand-in for Xamarin.Essentials VersionTracking: the launch history lives in the Preferences store, so a
// first launch is one whose store has no launch recorded before.
namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        const string versionsKey = "VersionTracking.Versions";
        static readonly object gate = new object();
        static string trackedPath;
        static bool isFirstLaunchEver;

        public static void Track()
        {
            lock (gate)
            {
                if (trackedPath == Preferences.Path)
                    return;
                trackedPath = Preferences.Path;
                var versions = Preferences.Get(versionsKey, (string)null);
                isFirstLaunchEver = versions == null;
                if (versions == null || !("|" + versions + "|").Contains("|" + AppInfo.VersionString + "|"))
                    Preferences.Set(versionsKey, versions == null ? AppInfo.VersionString : versions + "|" + AppInfo.VersionString);
            }
        }

        public static bool IsFirstLaunchEver
        {
            get
            {
                Track();
                return isFirstLaunchEver;
            }
        }
    }
}
