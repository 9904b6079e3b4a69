/*
 * A navigation page that holds a bindable transition setting, slide-from-right by default, and
 * takes its bar text color from a value attached to a given page.
 */
using IxteRia.Mobile.Models.Enums;
using IxteRia.Mobile.Utils;
using Xamarin.Forms;

namespace IxteRia.Mobile.Views
{
    public partial class CustomNavigationPage : NavigationPage
    {
        public static readonly BindableProperty TransitionTypeProperty = BindableProperty.Create("TransitionType", typeof(TransitionType), typeof(CustomNavigationPage), TransitionType.SlideFromRight);

        public CustomNavigationPage()
        {
            InitializeComponent();
            // Set after InitializeComponent, so it replaces any transition the XAML assigned.
            TransitionType = TransitionType.SlideFromRight;
        }

        public CustomNavigationPage(Page root) : base(root)
        {
            InitializeComponent();
            TransitionType = TransitionType.SlideFromRight;
        }

        public TransitionType TransitionType
        {
            get => (TransitionType)GetValue(TransitionTypeProperty);
            set => SetValue(TransitionTypeProperty, value);

        }

        internal void ApplyNavigationTextColor(Page targetPage)
        {
            var color = NavigationBarAttachedProperty.GetTextColor(targetPage);
            // When the page's attached color is Color.Default, the bar text falls back to white.
            BarTextColor = color != Color.Default ? color : Color.White;
        }
    }
}
