// Stand-in for the XF.Material.Forms package's MaterialRadioButton: a Forms RadioButton with its text, selected by a tap.
using Xamarin.Forms;

namespace XF.Material.Forms.UI
{
    public class MaterialRadioButton : MaterialSelectionControl
    {
        public MaterialRadioButton()
        {
            Content = Bound(new RadioButton(), RadioButton.ContentProperty);
        }
    }
}
