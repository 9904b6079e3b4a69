// Stand-in for the PanCardView package's CardsView: a Grid that shows the selected item of ItemsSource through
// ItemTemplate (a DataTemplateSelector picks per item), under the Children set in XAML (e.g. indicators).
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace PanCardView
{
    public class CardsView : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CardsView), null, propertyChanged: OnItemsSourceChanged);
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CardsView), null, propertyChanged: OnShownChanged);
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CardsView), 0, BindingMode.TwoWay, propertyChanged: OnShownChanged);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(CardsView), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);
        public static readonly BindableProperty IsAutoInteractionRunningProperty = BindableProperty.Create(nameof(IsAutoInteractionRunning), typeof(bool), typeof(CardsView), false);
        /// <summary>
        /// Stored only: with no pan or swipe here, IsPanSwipeEnabled enables nothing, while in the
        /// package it turns swiping between cards on and off.
        /// </summary>
        public static readonly BindableProperty IsPanSwipeEnabledProperty = BindableProperty.Create(nameof(IsPanSwipeEnabled), typeof(bool), typeof(CardsView), true);

        View card;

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

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public bool IsAutoInteractionRunning
        {
            get => (bool)GetValue(IsAutoInteractionRunningProperty);
            set => SetValue(IsAutoInteractionRunningProperty, value);
        }

        public bool IsPanSwipeEnabled
        {
            get => (bool)GetValue(IsPanSwipeEnabledProperty);
            set => SetValue(IsPanSwipeEnabledProperty, value);
        }

        List<object> Items => ItemsSource?.Cast<object>().ToList() ?? new List<object>();

        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (CardsView)bindable;
            if (oldValue is INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= view.OnItemsChanged;
            if (newValue is INotifyCollectionChanged newItems)
                newItems.CollectionChanged += view.OnItemsChanged;
            view.ShowSelected();
        }

        void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => ShowSelected();

        static void OnShownChanged(BindableObject bindable, object oldValue, object newValue) => ((CardsView)bindable).ShowSelected();

        static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (CardsView)bindable;
            var index = view.Items.IndexOf(newValue);
            if (index >= 0)
                view.SelectedIndex = index;
        }

        /// <summary>
        /// Replaces the shown card with the one for the item at SelectedIndex (none when the index is out of range).
        /// </summary>
        void ShowSelected()
        {
            var items = Items;
            // Unlike the package, no gesture or animation moves between cards: only a change of
            // SelectedIndex, SelectedItem, ItemTemplate or the items swaps the shown card, at
            // once.
            var item = SelectedIndex >= 0 && SelectedIndex < items.Count ? items[SelectedIndex] : null;
            SelectedItem = item;
            if (card != null)
                Children.Remove(card);
            card = null;
            if (item == null || ItemTemplate == null)
                return;
            var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
            card = (View)template.CreateContent();
            card.BindingContext = item;
            Children.Insert(0, card);
        }
    }
}
