/*
 * Reusable product view: setting Buttons to a ProductsViewV1 copies that view's binding context
 * onto ButtonsGrid and ViewUsageStack, so their bindings resolve against the page.
 */
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Repository;
using IxteRia.Mobile.Models.Enums;
using IxteRia.Mobile.Repository;
using IxteRia.Mobile.ViewsVersion1.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDataTemplate : ContentView
    {
        /// <summary>
        /// Defaults to two-way binding; the callback fires only when the stored value changes.
        /// </summary>
        public static readonly BindableProperty ButtonsProperty = BindableProperty.Create(nameof(Buttons), typeof(object), typeof(ProductDataTemplate), null, BindingMode.TwoWay, propertyChanged: OnButtonsPropertyChanged);
        private static void OnButtonsPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            // Null or any other type is ignored, so the children keep their previous context.
            if (bindable is ProductDataTemplate control && newvalue is ProductsViewV1 view)
            {
                control.ButtonsGrid.BindingContext = view.BindingContext;
                control.ViewUsageStack.BindingContext = view.BindingContext;
            }
        }
        public object Buttons
        {
            get { return GetValue(ButtonsProperty); }
            set { SetValue(ButtonsProperty, value); }
        }
        public ProductDataTemplate()
        {
            InitializeComponent();
        }
    }

}
