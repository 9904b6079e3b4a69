/*
 * Moves keyboard focus between sibling one-character OTP boxes as the user types or deletes. Each
 * entry's ClassId holds its 1-based position. The handler walks up Frame, Grid, Frame, then finds
 * the neighbour in the Grid child at index position minus one. Clearing a box focuses the previous
 * one, and typing one character focuses the next.
 */
using System.Linq;
using IxteRia.Mobile.Controls;
using Xamarin.Forms;

namespace IxteRia.Mobile.Behaviors
{
    /// <summary>
    /// Class - OtpInputBoxEntryBehaviour. 
    /// Key Behaviour that hold logic for the OTP entry box selection
    /// </summary>
    public class OtpInputBoxEntryBehaviour : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var customEntry = (Entry)sender;

            // Empty or whitespace text counts as a deletion, so focus steps back.
            if(customEntry.Text == null || string.IsNullOrWhiteSpace(customEntry.Text) )
            {
                // int.Parse throws if ClassId is missing or not numeric. Position 1 has no
                // previous box.
                var classId = int.Parse(customEntry.ClassId);
                if (classId == 1)
                {
                    return;
                }

                var prevClassId = classId - 1;
                // Example: box "3" cleared gives prevClassId 2, so Grid child index 1 is searched
                // for ClassId "2".
                var prevCustomEntry = (CustomEntry)((Frame)((Grid)((Frame)customEntry.Parent).Parent).Children[prevClassId - 1]).Children.FirstOrDefault(x => x.ClassId == prevClassId.ToString());

                // Null means that Frame holds no child with the wanted ClassId.
                if (prevCustomEntry == null || prevCustomEntry.GetType() != typeof(CustomEntry))
                {
                    return;
                }

                prevCustomEntry.Focus();
            }
            else
            {
                var classId = int.Parse(customEntry.ClassId);
                
                // Check if length is one otherwise smart auto complete scenario may cause issue
                if (customEntry.Text.Length == 1 && classId < 6)
                {
                    var nextClassId = classId + 1;
                    // Example: one character typed in box "5" gives nextClassId 6, so Grid child
                    // index 5 is searched.
                    var nextCustomEntry = (CustomEntry)((Frame)((Grid)((Frame)customEntry.Parent).Parent).Children[nextClassId - 1]).Children.FirstOrDefault(x => x.ClassId == nextClassId.ToString());

                    if (nextCustomEntry == null || nextCustomEntry.GetType() != typeof(CustomEntry))
                    {
                        return;
                    }

                    nextCustomEntry.Focus();
                    customEntry.TextChanged += OnEntryTextChanged;
                }
            }
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.TextChanged -= OnEntryTextChanged;
        }
    }
}
