/*
 * Builds one child view per item of ItemsSource. All children are rebuilt when the source or the
 * template changes, and when an observable source's contents change. Each child gets its item as
 * binding context and its own tap recognizer, which calls the virtual OnItemTapped; the base
 * version sets SelectedItem. Every change to SelectedItem raises SelectedItemChanged with the
 * item's position in ItemsSource. RepeaterView overrides Rebuild and OnItemTapped.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// StackLayout with one child per item, made from ItemTemplate (or a selector); a tapped child's item becomes SelectedItem.
    /// </summary>
    public class ItemsView : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView), null, propertyChanged: OnItemsSourceChanged);
        /// <summary>
        /// OnLayoutChanged is protected so subclasses can attach their own layout properties to the
        /// same rebuild.
        /// </summary>
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView), null, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ItemsView), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        /// <summary>
        /// Raised whenever SelectedItem changes, by a tap or by its binding.
        /// </summary>
        public event System.EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged;

        public ItemsView()
        {
            // Its one user (BundlesView) puts it in a horizontal scroll view, so the items run side by side.
            Orientation = StackOrientation.Horizontal;
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>
        /// Makes the children again from the items.
        /// </summary>
        protected virtual void Rebuild()
        {
            // Clearing first means a null source or a null template leaves the view empty.
            Children.Clear();
            if (ItemsSource == null || ItemTemplate == null)
                return;

            foreach (var item in ItemsSource)
            {
                // A selector picks a template per item; a plain template is shared by all items.
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                // The cast requires every template to produce a View.
                var view = (View)template.CreateContent();
                view.BindingContext = item;
                var tap = new TapGestureRecognizer();
                // Each foreach pass has its own item variable, so each handler reports its own
                // item.
                tap.Tapped += (s, e) => OnItemTapped(item);
                view.GestureRecognizers.Add(tap);
                Children.Add(view);
            }
        }

        protected virtual void OnItemTapped(object item)
        {
            // Re-tapping the item already selected sets an equal value, so no property change and
            // no event follow.
            SelectedItem = item;
        }

        protected static void OnLayoutChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ItemsView)bindable).Rebuild();
        }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ItemsView)bindable;
            // Detaching from the old collection stops its later changes from rebuilding this view.
            if (oldValue is INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= view.OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newItems)
                newItems.CollectionChanged += view.OnCollectionChanged;
            view.Rebuild();
        }

        /// <summary>
        /// Every kind of change (add, remove, move, reset) rebuilds all children.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Rebuild();
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ItemsView)bindable;
            // The source is copied to a list on each change. For source [a, b, c] and newValue b
            // the index is 1. A null source or an item not in the source gives -1.
            var index = view.ItemsSource?.Cast<object>().ToList().IndexOf(newValue) ?? -1;
            view.SelectedItemChanged?.Invoke(view, new SelectedItemChangedEventArgs(newValue, index));
        }
    }
}
