// Stand-in for the XF.Material.Forms package's MaterialCheckbox: a Forms CheckBox, ticked and unticked by a tap,
// beside a Label with its text.
using Xamarin.Forms;

namespace XF.Material.Forms.UI
{
    public class MaterialCheckbox : MaterialSelectionControl
    {
        public MaterialCheckbox()
        {
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { new CheckBox(), Bound(new Label(), Label.TextProperty) } };
        }
    }
}
