/*
 * Shows a centred stack of a Lottie animation and a label while IsBusy is true, and hides it
 * otherwise. All three properties share one callback that copies every current value into the
 * inner views, so the order in which they are set does not matter.
 */
using Lottie.Forms;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// Loading view: while IsBusy it shows the Lottie animation named by NewAnimation and the Text under it.
    /// </summary>
    public class LottieLoadingControl : ContentView
    {
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(LottieLoadingControl), false, propertyChanged: OnChanged);
        public static readonly BindableProperty NewAnimationProperty = BindableProperty.Create(nameof(NewAnimation), typeof(string), typeof(LottieLoadingControl), null, propertyChanged: OnChanged);
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(LottieLoadingControl), null, propertyChanged: OnChanged);

        /// <summary>
        /// A fixed height of 150 keeps the animation's space the same whatever file is loaded.
        /// </summary>
        private readonly AnimationView _animationView = new AnimationView { HeightRequest = 150 };
        private readonly Label _label = new Label { HorizontalTextAlignment = TextAlignment.Center };

        public LottieLoadingControl()
        {
            // Starts hidden because IsBusy defaults to false, and the callback does not run for
            // default values.
            Content = new StackLayout { VerticalOptions = LayoutOptions.Center, IsVisible = false, Children = { _animationView, _label } };
        }

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        /// <summary>
        /// Animation file name, e.g. "ic_balance_load.json".
        /// </summary>
        public string NewAnimation
        {
            get => (string)GetValue(NewAnimationProperty);
            set => SetValue(NewAnimationProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        private static void OnChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (LottieLoadingControl)bindable;
            // Reassigned on any change, including a change of IsBusy alone.
            control._animationView.Animation = control.NewAnimation;
            control._label.Text = control.Text;
            // Content is the stack, so this shows or hides the animation and the label together.
            control.Content.IsVisible = control.IsBusy;
        }
    }
}
