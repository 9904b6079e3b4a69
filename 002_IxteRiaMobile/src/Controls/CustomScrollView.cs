/*
 * Carries two flags, both off by default, that a platform renderer reads to show or hide scroll
 * bars; this class only stores them.
 */
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// ScrollView whose native scroll bars the Android CustomScrollViewRenderer turns on or off.
    /// </summary>
    public class CustomScrollView : ScrollView
    {
        /// <summary>
        /// Plain stored values with no change callback. Whatever reads them sees the latest value,
        /// but nothing here reacts when one changes.
        /// </summary>
        public static readonly BindableProperty IsHorizontalScrollbarEnabledProperty = BindableProperty.Create(nameof(IsHorizontalScrollbarEnabled), typeof(bool), typeof(CustomScrollView), false);
        public static readonly BindableProperty IsVerticalScrollbarEnabledProperty = BindableProperty.Create(nameof(IsVerticalScrollbarEnabled), typeof(bool), typeof(CustomScrollView), false);

        public bool IsHorizontalScrollbarEnabled
        {
            get => (bool)GetValue(IsHorizontalScrollbarEnabledProperty);
            set => SetValue(IsHorizontalScrollbarEnabledProperty, value);
        }

        public bool IsVerticalScrollbarEnabled
        {
            get => (bool)GetValue(IsVerticalScrollbarEnabledProperty);
            set => SetValue(IsVerticalScrollbarEnabledProperty, value);
        }
    }
}
