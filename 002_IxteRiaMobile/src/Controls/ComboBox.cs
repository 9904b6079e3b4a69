/*
 * A text box stacked over a list: typing shows the list, and tapping a row writes that item to
 * SelectedItem and hides the list again. Text and Placeholder reach the inner Entry through
 * bindings whose source is the ComboBox itself. Text is two-way, so typed text flows back out to
 * the page. ItemsSource is bound the same way into the ListView. Typing never filters the rows; it
 * only makes the list visible. The row template binds each cell to DisplayMemberPath and is
 * replaced whenever that path changes.
 */
using System.Collections;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// Text box over a suggestion list: a tapped suggestion (shown by DisplayMemberPath) becomes SelectedItem.
    /// </summary>
    public class ComboBox : StackLayout
    {
        /// <summary>
        /// Two-way by default, so a page binding to Text receives what the user types through the
        /// inner Entry binding.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ComboBox), null, BindingMode.TwoWay);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(ComboBox), null);
        public static readonly BindableProperty ActivePlaceholderColorProperty = BindableProperty.Create(nameof(ActivePlaceholderColor), typeof(Color), typeof(ComboBox), Color.Default);
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ComboBox), null);
        /// <summary>
        /// Two-way by default, so a tapped row is written back to the page's bound property.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ComboBox), null, BindingMode.TwoWay);
        public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(ComboBox), null, propertyChanged: OnDisplayMemberPathChanged);

        /// <summary>
        /// Added to Children before the list, so the text box always sits above the suggestions.
        /// </summary>
        private readonly Entry _entry = new Entry();
        private readonly ListView _list = new ListView();

        public ComboBox()
        {
            _entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
            _entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
            // On unfocus the colour goes back to Color.Default, not to whatever colour was in
            // place before focus.
            _entry.Focused += (s, e) => _entry.PlaceholderColor = ActivePlaceholderColor;
            _entry.Unfocused += (s, e) => _entry.PlaceholderColor = Color.Default;
            // Any text change shows the list again, including text that arrives through the Text
            // binding rather than from typing.
            _entry.TextChanged += (s, e) => _list.IsVisible = true;
            _list.SetBinding(ListView.ItemsSourceProperty, new Binding(nameof(ItemsSource), source: this));
            // Starts with a template that binds to the item itself. OnDisplayMemberPathChanged
            // replaces it once a path is set.
            _list.ItemTemplate = CreateItemTemplate(null);
            _list.ItemSelected += (s, e) =>
            {
                // A null selection is ignored, so the last chosen item stays in SelectedItem.
                if (e.SelectedItem == null)
                    return;
                SelectedItem = e.SelectedItem;
                _list.IsVisible = false;
            };
            Children.Add(_entry);
            Children.Add(_list);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        /// <summary>
        /// Placeholder colour while the text box has focus.
        /// </summary>
        public Color ActivePlaceholderColor
        {
            get => (Color)GetValue(ActivePlaceholderColorProperty);
            set => SetValue(ActivePlaceholderColorProperty, value);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>
        /// Property of an item shown in the list, e.g. "Description"; unset shows the item itself.
        /// </summary>
        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        private static DataTemplate CreateItemTemplate(string path)
        {
            return new DataTemplate(() =>
            {
                var cell = new TextCell();
                // A null path becomes ".", the binding path for the item itself. With
                // "Description", a row shows item.Description.
                cell.SetBinding(TextCell.TextProperty, path ?? ".");
                return cell;
            });
        }

        /// <summary>
        /// Replacing ItemTemplate makes the ListView redraw its rows with the new path.
        /// </summary>
        private static void OnDisplayMemberPathChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ComboBox)bindable)._list.ItemTemplate = CreateItemTemplate((string)newValue);
        }
    }
}
