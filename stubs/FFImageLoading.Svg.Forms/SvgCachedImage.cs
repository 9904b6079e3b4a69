// Stand-in for the FFImageLoading.Svg.Forms package's SvgCachedImage: a CachedImage (a plain Image) given the .svg
// file name; no SVG is drawn.
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
