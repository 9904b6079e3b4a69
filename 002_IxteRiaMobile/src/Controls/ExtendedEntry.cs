/*
 * Swaps the placeholder colour while the entry has focus and restores, on unfocus, the colour
 * saved at focus time. ErrorDisplay, ErrorText and TextRequired are only stored here; no code in
 * this class reads them.
 */
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// Entry with an error text shown as ErrorDisplay says, a required flag and a placeholder colour for while it has focus.
    /// </summary>
    public class ExtendedEntry : Entry
    {
        public static readonly BindableProperty ActivePlaceholderColorProperty = BindableProperty.Create(nameof(ActivePlaceholderColor), typeof(Color), typeof(ExtendedEntry), Color.Default);
        /// <summary>
        /// The default is ErrorDisplay.None.
        /// </summary>
        public static readonly BindableProperty ErrorDisplayProperty = BindableProperty.Create(nameof(ErrorDisplay), typeof(ErrorDisplay), typeof(ExtendedEntry), ErrorDisplay.None);
        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(ExtendedEntry), null);
        public static readonly BindableProperty TextRequiredProperty = BindableProperty.Create(nameof(TextRequired), typeof(bool), typeof(ExtendedEntry), false);

        /// <summary>
        /// The placeholder colour in force at the last focus, kept so Unfocused can put it back.
        /// </summary>
        private Color _inactivePlaceholderColor;

        public ExtendedEntry()
        {
            // Color.Default means no focus colour: the placeholder keeps its own.
            Focused += (s, e) =>
            {
                if (ActivePlaceholderColor == Color.Default)
                    return;
                // Saved again on every focus, so a PlaceholderColor set while unfocused is the
                // colour that returns afterwards.
                _inactivePlaceholderColor = PlaceholderColor;
                PlaceholderColor = ActivePlaceholderColor;
            };
            Unfocused += (s, e) =>
            {
                // If ActivePlaceholderColor becomes Default while focused, this check fails and
                // the active colour stays in place after unfocus.
                if (ActivePlaceholderColor != Color.Default)
                    PlaceholderColor = _inactivePlaceholderColor;
            };
        }

        public Color ActivePlaceholderColor
        {
            get => (Color)GetValue(ActivePlaceholderColorProperty);
            set => SetValue(ActivePlaceholderColorProperty, value);
        }

        public ErrorDisplay ErrorDisplay
        {
            get => (ErrorDisplay)GetValue(ErrorDisplayProperty);
            set => SetValue(ErrorDisplayProperty, value);
        }

        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }

        public bool TextRequired
        {
            get => (bool)GetValue(TextRequiredProperty);
            set => SetValue(TextRequiredProperty, value);
        }
    }
}
