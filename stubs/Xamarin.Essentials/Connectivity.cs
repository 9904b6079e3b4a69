// Stand-in for Xamarin.Essentials Connectivity: this machine is taken as online.
namespace Xamarin.Essentials
{
    // Same names and values as the package's enum.
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        ConstrainedInternet = 3,
        Internet = 4
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess => NetworkAccess.Internet;
    }
}
