/*
 * Keeps PrimaryView as the first child and moves one shared tap recognizer onto whichever primary
 * view is current. While IsTouchToExpandEnabled is true, each tap calls Toggle. Toggle either
 * removes the secondary view, or makes a fresh one from SecondaryViewTemplate, appends it at
 * opacity 0 and fades it in over ExpandAnimationLength. A collapsed secondary view is dropped, so
 * each expand builds a new one.
 */
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// StackLayout showing PrimaryView; tapping it adds or takes away a view made from SecondaryViewTemplate.
    /// </summary>
    public class ExpandableView : StackLayout
    {
        public static readonly BindableProperty PrimaryViewProperty = BindableProperty.Create(nameof(PrimaryView), typeof(View), typeof(ExpandableView), null, propertyChanged: OnPrimaryViewChanged);
        public static readonly BindableProperty SecondaryViewTemplateProperty = BindableProperty.Create(nameof(SecondaryViewTemplate), typeof(DataTemplate), typeof(ExpandableView), null);
        public static readonly BindableProperty IsTouchToExpandEnabledProperty = BindableProperty.Create(nameof(IsTouchToExpandEnabled), typeof(bool), typeof(ExpandableView), true);
        /// <summary>
        /// Passed to FadeTo, so it is in milliseconds; the default is 250.
        /// </summary>
        public static readonly BindableProperty ExpandAnimationLengthProperty = BindableProperty.Create(nameof(ExpandAnimationLength), typeof(uint), typeof(ExpandableView), 250u);

        /// <summary>
        /// A single recognizer shared by successive primary views. OnPrimaryViewChanged moves it
        /// from the old view to the new one.
        /// </summary>
        private readonly TapGestureRecognizer _tap = new TapGestureRecognizer();
        /// <summary>
        /// Non-null exactly while expanded; Toggle reads it to choose between collapsing and
        /// expanding.
        /// </summary>
        private View _secondaryView;

        public ExpandableView()
        {
            _tap.Tapped += (s, e) =>
            {
                // The flag is read at tap time, so turning it off takes effect at once without
                // unhooking the recognizer.
                if (IsTouchToExpandEnabled)
                    Toggle();
            };
        }

        public View PrimaryView
        {
            get => (View)GetValue(PrimaryViewProperty);
            set => SetValue(PrimaryViewProperty, value);
        }

        public DataTemplate SecondaryViewTemplate
        {
            get => (DataTemplate)GetValue(SecondaryViewTemplateProperty);
            set => SetValue(SecondaryViewTemplateProperty, value);
        }

        public bool IsTouchToExpandEnabled
        {
            get => (bool)GetValue(IsTouchToExpandEnabledProperty);
            set => SetValue(IsTouchToExpandEnabledProperty, value);
        }

        public uint ExpandAnimationLength
        {
            get => (uint)GetValue(ExpandAnimationLengthProperty);
            set => SetValue(ExpandAnimationLengthProperty, value);
        }

        private void Toggle()
        {
            if (_secondaryView != null)
            {
                // Collapsing is immediate; only expanding is animated.
                Children.Remove(_secondaryView);
                _secondaryView = null;
                return;
            }

            _secondaryView = SecondaryViewTemplate?.CreateContent() as View;
            // With no template, or content that is not a View, the view stays collapsed and the
            // next tap tries again.
            if (_secondaryView == null)
                return;
            // Set before the view is added so it never appears at full opacity before the fade
            // starts.
            _secondaryView.Opacity = 0;
            Children.Add(_secondaryView);
            // The fade is not awaited, so a tap during it removes the view straight away.
            _secondaryView.FadeTo(1, ExpandAnimationLength);
        }

        private static void OnPrimaryViewChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ExpandableView)bindable;
            // Unhooks and removes a replaced primary view so it no longer toggles this control.
            if (oldValue is View oldView)
            {
                oldView.GestureRecognizers.Remove(view._tap);
                view.Children.Remove(oldView);
            }
            if (newValue is View newView)
            {
                newView.GestureRecognizers.Add(view._tap);
                // Inserted at index 0 so the primary view stays above an already expanded
                // secondary view.
                view.Children.Insert(0, newView);
            }
        }
    }
}
