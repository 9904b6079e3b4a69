/*
 * Contract that returns two SkiaSharp typefaces for drawing text, one regular and one bold.
 */
namespace IxteRia.Mobile.Interfaces
{
    public interface IAssetHelper
    {
        SkiaSharp.SKTypeface GetSkiaTypefaceFromAssetFontRegular();

        SkiaSharp.SKTypeface GetSkiaTypefaceFromAssetFontBold();
    }
}
