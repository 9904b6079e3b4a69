/*
 * A carousel that shows one item of ItemsSource at a time. The item at index Position is rendered
 * through ItemTemplate into Content. Any change to ItemsSource, ItemTemplate or Position, or a
 * change notification from the bound collection, calls ShowCurrent. ShowCurrent builds a fresh
 * view from the template each time, rather than reusing one. Only ItemsSource, ItemTemplate and
 * Position are read by the code here; Position binds two-way by default.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls.CarouselView
{
    /// <summary>
    /// Carousel showing the item of ItemsSource at Position through ItemTemplate; moving Position shows another item.
    /// </summary>
    public class CarouselViewControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), null, propertyChanged: OnItemsSourceChanged);
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselViewControl), null, propertyChanged: OnChanged);
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay, propertyChanged: OnChanged);
        public static readonly BindableProperty AnimateTransitionProperty = BindableProperty.Create(nameof(AnimateTransition), typeof(bool), typeof(CarouselViewControl), true);
        public static readonly BindableProperty ShowArrowsProperty = BindableProperty.Create(nameof(ShowArrows), typeof(bool), typeof(CarouselViewControl), false);
        public static readonly BindableProperty ShowIndicatorsProperty = BindableProperty.Create(nameof(ShowIndicators), typeof(bool), typeof(CarouselViewControl), false);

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

        /// <summary>
        /// Index of the item shown.
        /// </summary>
        public int Position
        {
            get => (int)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public bool AnimateTransition
        {
            get => (bool)GetValue(AnimateTransitionProperty);
            set => SetValue(AnimateTransitionProperty, value);
        }

        public bool ShowArrows
        {
            get => (bool)GetValue(ShowArrowsProperty);
            set => SetValue(ShowArrowsProperty, value);
        }

        public bool ShowIndicators
        {
            get => (bool)GetValue(ShowIndicatorsProperty);
            set => SetValue(ShowIndicatorsProperty, value);
        }

        /// <summary>
        /// The item is found by counting from the start of the source, e.g. Position 2 of [a, b, c]
        /// shows c. A negative or too-large Position, or a null item, clears Content.
        /// </summary>
        private void ShowCurrent()
        {
            var item = ItemsSource?.Cast<object>().ElementAtOrDefault(Position);
            if (item == null || ItemTemplate == null)
            {
                Content = null;
                return;
            }
            // The template must produce a View; a template whose root is a cell or another
            // non-View object fails this cast.
            var view = (View)ItemTemplate.CreateContent();
            view.BindingContext = item;
            Content = view;
        }

        /// <summary>
        /// After an insert or removal, the same index is shown again, so an insert before Position
        /// shows a different item.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ShowCurrent();
        }

        /// <summary>
        /// Shared by ItemTemplate and Position: either change just re-renders the current index.
        /// </summary>
        private static void OnChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((CarouselViewControl)bindable).ShowCurrent();
        }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var carousel = (CarouselViewControl)bindable;
            // The old collection is unhooked so it no longer re-renders this carousel after it is
            // replaced.
            if (oldValue is INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= carousel.OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newItems)
                newItems.CollectionChanged += carousel.OnCollectionChanged;
            carousel.ShowCurrent();
        }
    }
}
