// Stand-in for the XF.Material.Forms package: what MaterialCheckbox and MaterialRadioButton share; the text is shown
// through a child view bound to the control's text, colour and font.
using Xamarin.Forms;

namespace XF.Material.Forms.UI
{
    public abstract class MaterialSelectionControl : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(MaterialSelectionControl), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(MaterialSelectionControl), Color.Default);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(MaterialSelectionControl), null);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(MaterialSelectionControl), 14d);
        /// <summary>
        /// SelectedColor reaches no view here, since the Forms CheckBox and RadioButton keep their
        /// own colours. There is also no IsSelected, which the package's controls expose for the
        /// checked state.
        /// </summary>
        public static readonly BindableProperty SelectedColorProperty = BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(MaterialSelectionControl), Color.Default);

        /// <summary>Binds the view that shows the text (a Label or a RadioButton, which share the colour and font properties).</summary>
        protected View Bound(View view, BindableProperty textProperty)
        {
            view.SetBinding(textProperty, new Binding(nameof(Text), source: this));
            view.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            view.SetBinding(Label.FontFamilyProperty, new Binding(nameof(FontFamily), source: this));
            view.SetBinding(Label.FontSizeProperty, new Binding(nameof(FontSize), source: this));
            return view;
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }
    }
}
