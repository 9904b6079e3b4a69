// Stand-in for the Microsoft.AppCenter.Crashes package: a service type to name in AppCenter.Start; it reports nothing.
namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
    }
}
