/*
 * Gives Xamarin.Forms.Maps a bindable pin list and centre. Setting MapPins copies its pins into
 * the map's own Pins. If the collection raises change notifications, every later add or remove
 * copies it again. Setting MapPosition moves the visible region to that point.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// Map with bindable pins and centre: Pins follows MapPins and MapPosition moves the visible region there.
    /// </summary>
    public class BindableMap : Map
    {
        public static readonly BindableProperty MapPinsProperty = BindableProperty.Create(nameof(MapPins), typeof(IEnumerable<Pin>), typeof(BindableMap), null, propertyChanged: OnMapPinsChanged);
        /// <summary>
        /// The default is (0,0); assigning a value equal to the current one raises no change, so
        /// the map does not move.
        /// </summary>
        public static readonly BindableProperty MapPositionProperty = BindableProperty.Create(nameof(MapPosition), typeof(Position), typeof(BindableMap), default(Position), propertyChanged: OnMapPositionChanged);

        public IEnumerable<Pin> MapPins
        {
            get => (IEnumerable<Pin>)GetValue(MapPinsProperty);
            set => SetValue(MapPinsProperty, value);
        }

        public Position MapPosition
        {
            get => (Position)GetValue(MapPositionProperty);
            set => SetValue(MapPositionProperty, value);
        }

        /// <summary>
        /// Rebuilds the map's whole pin list on each change rather than applying the diff; a null
        /// MapPins clears the map.
        /// </summary>
        private void SyncPins()
        {
            Pins.Clear();
            foreach (var pin in MapPins ?? new Pin[0])
                Pins.Add(pin);
        }

        private void OnMapPinsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SyncPins();
        }

        private static void OnMapPinsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var map = (BindableMap)bindable;
            // Unhooking the old collection stops it from overwriting the map's pins after being
            // replaced.
            if (oldValue is INotifyCollectionChanged oldPins)
                oldPins.CollectionChanged -= map.OnMapPinsCollectionChanged;
            if (newValue is INotifyCollectionChanged newPins)
                newPins.CollectionChanged += map.OnMapPinsCollectionChanged;
            map.SyncPins();
        }

        private static void OnMapPositionChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // About a kilometre across, street level.
            ((BindableMap)bindable).MoveToRegion(new MapSpan((Position)newValue, 0.01, 0.01));
        }
    }
}
