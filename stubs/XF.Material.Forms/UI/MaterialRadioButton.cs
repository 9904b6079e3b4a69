// Stand-in for the XF.Material.Forms package's MaterialRadioButton: its text is shown through a child Label.
namespace XF.Material.Forms.UI
{
    public class MaterialRadioButton : MaterialSelectionControl
    {
    }
}
