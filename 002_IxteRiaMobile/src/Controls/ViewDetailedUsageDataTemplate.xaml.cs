/*
 * Hosts a buy button from its XAML and exposes a bindable BuyCommand; the property's change
 * callback copies each newly bound command onto that button.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewDetailedUsageDataTemplate : ContentView
    {
        public static readonly BindableProperty BuyCommandProperty =
            BindableProperty.Create("BuyCommand", typeof(object), typeof(ViewDetailedUsageDataTemplate), default(object), BindingMode.OneWay, null, OnCommandPropertyChanged);

        /// <summary>
        /// Runs only when the value changes, so the button stays in step with later rebindings.
        /// </summary>
        private static void OnCommandPropertyChanged(BindableObject bindable, object oldvalue, object newvalue) {
            var control = bindable as ViewDetailedUsageDataTemplate;

            if(control == null) {
                return;
            }

            // A null value (e.g. after unbinding) clears the button's command.
            control.BuyButton.Command = (ICommand)newvalue;
        }

        public ICommand BuyCommand
        {
            get { return (ICommand)GetValue(BuyCommandProperty); }
            set { SetValue(BuyCommandProperty, value); }
        }

        public ViewDetailedUsageDataTemplate()
        {
            // Creates BuyButton, which the callback then uses.
            InitializeComponent();
        }
    }
}
