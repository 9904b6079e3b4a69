using System.Linq;
using Xamarin.Forms;

namespace IxteRia.Mobile.Behaviors
{
    /// <summary>
    /// Moves focus along a row of code boxes: on to the next box when this one is full, back when it is cleared.
    /// </summary>
    public class InputBoxEntryBehaviour : Behavior<Entry>
    {
        // Each box is an Entry with ClassId "1", "2", ... in its own Frame, the Frames in one Grid: the voucher's four
        // 4-digit boxes, the Telbemex and emergency top-up 4-box OTPs. "Full" means MaxLength characters.
        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnEntryTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private static void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            if (!int.TryParse(entry.ClassId, out var classId))
                return;

            // Box 1 has no box before it and the last box none after it: focus then stays put.
            var step = string.IsNullOrWhiteSpace(entry.Text) ? -1 : entry.Text.Length >= entry.MaxLength ? 1 : 0;
            if (step == 0 || !((entry.Parent as Frame)?.Parent is Grid grid))
                return;

            var target = (classId + step).ToString();
            grid.Children.OfType<Frame>().Select(f => f.Content).OfType<Entry>().FirstOrDefault(x => x.ClassId == target)?.Focus();
        }
    }
}
