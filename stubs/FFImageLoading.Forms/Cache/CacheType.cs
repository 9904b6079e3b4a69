// Stand-in for the FFImageLoading.Forms package's CacheType: the value the app's XAML names.
namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Disk
    }
}
