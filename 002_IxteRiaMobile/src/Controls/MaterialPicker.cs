using System.Collections;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// Picker in the Material style: Placeholder is its title and ItemSource its items.
    /// </summary>
    public class MaterialPicker : Picker
    {
        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(nameof(ItemSource), typeof(IList), typeof(MaterialPicker), null, propertyChanged: (b, o, n) => ((MaterialPicker)b).ItemsSource = (IList)n);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(MaterialPicker), null, propertyChanged: (b, o, n) => ((MaterialPicker)b).Title = (string)n);
        // AccentColor and Padding are set only by Controls/Templates/DashboardDataTemplate.xaml.
        public static readonly BindableProperty AccentColorProperty = BindableProperty.Create(nameof(AccentColor), typeof(Color), typeof(MaterialPicker), Color.Default);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(MaterialPicker), default(Thickness));

        public IList ItemSource
        {
            get => (IList)GetValue(ItemSourceProperty);
            set => SetValue(ItemSourceProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        /// <summary>
        /// Binding that gives an item's text, as ItemDisplayBinding (a plain property, so XAML's {Binding Name} is stored,
        /// not applied).
        /// </summary>
        public BindingBase Display
        {
            get => ItemDisplayBinding;
            set => ItemDisplayBinding = value;
        }

        /// <summary>
        /// Colour of the underline and title while focused.
        /// </summary>
        public Color AccentColor
        {
            get => (Color)GetValue(AccentColorProperty);
            set => SetValue(AccentColorProperty, value);
        }

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }
    }
}
