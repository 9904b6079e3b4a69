using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace IxteRia.Mobile.Behaviors
{
    /// <summary>
    /// Formats an entry's digits into Mask as typed: "(XXX) XXX XXXX" makes 0821234567 read "(082) 123 4567".
    /// </summary>
    public class MaskedBehavior : Behavior<Entry>
    {
        public static readonly BindableProperty MaskProperty = BindableProperty.Create(nameof(Mask), typeof(string), typeof(MaskedBehavior), null);

        public string Mask
        {
            get => (string)GetValue(MaskProperty);
            set => SetValue(MaskProperty, value);
        }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            if (string.IsNullOrEmpty(Mask) || string.IsNullOrEmpty(e.NewTextValue))
                return;

            // A mask character is written only when a digit still follows it, so deleting never gets stuck on one.
            var digits = e.NewTextValue.Where(char.IsDigit).ToList();
            var text = new StringBuilder();
            var next = 0;
            foreach (var slot in Mask)
            {
                if (next == digits.Count)
                    break;
                text.Append(slot == 'X' ? digits[next++] : slot);
            }

            if (entry.Text != text.ToString())
                entry.Text = text.ToString();
        }
    }
}
