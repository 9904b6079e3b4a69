// Stand-in for the Plugin.InputKit package's RadioButtonGroupView: a StackLayout that keeps one of the RadioButtons
// inside it checked; SelectedItem is the checked button's CommandParameter.
using System.Collections.Generic;
using Xamarin.Forms;

namespace Plugin.InputKit.Shared.Controls
{
    public class RadioButtonGroupView : StackLayout
    {
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadioButtonGroupView), null, BindingMode.TwoWay);

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        internal void Select(RadioButton selected)
        {
            foreach (var button in Buttons(this))
            {
                if (button != selected)
                    button.IsChecked = false;
            }
            SelectedItem = selected.CommandParameter;
        }

        static IEnumerable<RadioButton> Buttons(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is RadioButton button)
                    yield return button;
                else
                    foreach (var inner in Buttons(child))
                        yield return inner;
            }
        }
    }
}
