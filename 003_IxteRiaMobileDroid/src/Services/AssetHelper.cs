using Android.App;
using IxteRia.Mobile.Interfaces;
using SkiaSharp;

namespace IxteRia.Mobile.Droid.Services
{
    /// <summary>
    /// SkiaSharp typefaces from the app's asset fonts, for text the charts draw.
    /// </summary>
    public class AssetHelper : IAssetHelper
    {
        public SKTypeface GetSkiaTypefaceFromAssetFontRegular() => FromAsset("Prirodex123-Regular.ttf");

        public SKTypeface GetSkiaTypefaceFromAssetFontBold() => FromAsset("Prirodex123-Bold.ttf");

        static SKTypeface FromAsset(string fileName)
        {
            using (var stream = Application.Context.Assets.Open(fileName))
            {
                return SKTypeface.FromStream(stream);
            }
        }
    }
}
