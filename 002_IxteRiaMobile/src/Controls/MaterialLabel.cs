using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// Label for Material icon glyphs; App's implicit style gives it the icon font, centring and a large size.
    /// </summary>
    public class MaterialLabel : Label
    {
    }
}
