/*
 * Shows an invoice, and hands whatever is assigned to Buttons to its two inner button containers
 * as their binding context, so their bindings resolve against that view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls.Templates
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ViewInvoiceDataTemplate : ContentView
    {
        private static void OnButtonsPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is ViewInvoiceDataTemplate view)
            {
                // The as cast yields null for any value that is not a ViewModelBase, so such a
                // value clears both containers' context instead of keeping the previous one.
                view.ButtonsGrid.BindingContext = newvalue as ViewModels.Base.ViewModelBase;
                view.ButtonsStackLayout.BindingContext = newvalue as ViewModels.Base.ViewModelBase;
            }
        }
        public static readonly BindableProperty ButtonsProperty = BindableProperty.Create("Buttons", typeof(object), typeof(ViewInvoiceDataTemplate), propertyChanged: OnButtonsPropertyChanged, defaultBindingMode: BindingMode.TwoWay);

        public object Buttons
        {
            get { return GetValue(ButtonsProperty); }
            set { SetValue(ButtonsProperty, value); }
        }

        public ViewInvoiceDataTemplate()
        {
            // Builds ButtonsGrid and ButtonsStackLayout from the XAML, which the change callback
            // then uses.
            InitializeComponent();
        }
    }
}
