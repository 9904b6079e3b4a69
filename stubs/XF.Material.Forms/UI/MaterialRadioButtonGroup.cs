// Stand-in for the XF.Material.Forms package's MaterialRadioButtonGroup: one MaterialRadioButton per choice, one of
// them selected at a time, rebuilt when a value or the bound collection of choices changes.
using System.Collections.Generic;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace XF.Material.Forms.UI
{
    public class MaterialRadioButtonGroup : ContentView
    {
        /// <summary>
        /// There is no SelectedIndex here, so a tapped choice is reported to nothing. The package's
        /// group keeps the selection in SelectedIndex.
        /// </summary>
        public static readonly BindableProperty ChoicesProperty = BindableProperty.Create(nameof(Choices), typeof(IList<string>), typeof(MaterialRadioButtonGroup), null, propertyChanged: OnChoicesChanged);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(MaterialRadioButtonGroup), Color.Default, propertyChanged: Rebuild);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(MaterialRadioButtonGroup), null, propertyChanged: Rebuild);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(MaterialRadioButtonGroup), 14d, propertyChanged: Rebuild);
        public static readonly BindableProperty SelectedColorProperty = BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(MaterialRadioButtonGroup), Color.Default, propertyChanged: Rebuild);

        public IList<string> Choices
        {
            get => (IList<string>)GetValue(ChoicesProperty);
            set => SetValue(ChoicesProperty, value);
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

        static void OnChoicesChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var group = (MaterialRadioButtonGroup)bindable;
            if (oldValue is INotifyCollectionChanged oldChoices)
                oldChoices.CollectionChanged -= group.OnChoicesCollectionChanged;
            if (newValue is INotifyCollectionChanged newChoices)
                newChoices.CollectionChanged += group.OnChoicesCollectionChanged;
            Rebuild(bindable, oldValue, newValue);
        }

        void OnChoicesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild(this, null, null);

        static void Rebuild(BindableObject bindable, object oldValue, object newValue)
        {
            var group = (MaterialRadioButtonGroup)bindable;
            var stack = new StackLayout();
            // The group's own name for the radio buttons inside, so selecting one clears the others.
            RadioButtonGroup.SetGroupName(stack, group.Id.ToString());
            foreach (var choice in group.Choices ?? new string[0])
            {
                stack.Children.Add(new MaterialRadioButton
                {
                    Text = choice,
                    TextColor = group.TextColor,
                    FontFamily = group.FontFamily,
                    FontSize = group.FontSize,
                    SelectedColor = group.SelectedColor
                });
            }
            group.Content = stack;
        }
    }
}
