// Stand-in for the Xamarin.Forms.PancakeView package's PancakeView: a ContentView that holds its corner, gradient
// and border values and draws nothing of them.
namespace Xamarin.Forms.PancakeView
{
    public class PancakeView : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(PancakeView), default(CornerRadius));
        public static readonly BindableProperty BackgroundGradientStartColorProperty = BindableProperty.Create(nameof(BackgroundGradientStartColor), typeof(Color), typeof(PancakeView), Color.Default);
        public static readonly BindableProperty BackgroundGradientEndColorProperty = BindableProperty.Create(nameof(BackgroundGradientEndColor), typeof(Color), typeof(PancakeView), Color.Default);
        public static readonly BindableProperty BackgroundGradientAngleProperty = BindableProperty.Create(nameof(BackgroundGradientAngle), typeof(int), typeof(PancakeView), 0);
        public static readonly BindableProperty BackgroundGradientStopsProperty = BindableProperty.Create(nameof(BackgroundGradientStops), typeof(GradientStopCollection), typeof(PancakeView), null);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(PancakeView), Color.Default);
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(nameof(BorderThickness), typeof(float), typeof(PancakeView), 0f);
        public static readonly BindableProperty BorderProperty = BindableProperty.Create(nameof(Border), typeof(Border), typeof(PancakeView), null);

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public Color BackgroundGradientStartColor
        {
            get => (Color)GetValue(BackgroundGradientStartColorProperty);
            set => SetValue(BackgroundGradientStartColorProperty, value);
        }

        public Color BackgroundGradientEndColor
        {
            get => (Color)GetValue(BackgroundGradientEndColorProperty);
            set => SetValue(BackgroundGradientEndColorProperty, value);
        }

        public int BackgroundGradientAngle
        {
            get => (int)GetValue(BackgroundGradientAngleProperty);
            set => SetValue(BackgroundGradientAngleProperty, value);
        }

        public GradientStopCollection BackgroundGradientStops
        {
            get => (GradientStopCollection)GetValue(BackgroundGradientStopsProperty);
            set => SetValue(BackgroundGradientStopsProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public float BorderThickness
        {
            get => (float)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }

        public Border Border
        {
            get => (Border)GetValue(BorderProperty);
            set => SetValue(BorderProperty, value);
        }
    }
}
