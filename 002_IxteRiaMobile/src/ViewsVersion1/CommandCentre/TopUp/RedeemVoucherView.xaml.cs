/*
 * Builds a page from its compiled XAML, then gives the NumbersGroup layout the item template
 * returned by CreateNumberTemplate.
 */
namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RedeemVoucherView : ContentPage
    {
        #region Constructors

        public RedeemVoucherView()
        {
            this.InitializeComponent();
            // This must follow InitializeComponent, which assigns NumbersGroup from the XAML.
            BindableLayout.SetItemTemplate(NumbersGroup, CreateNumberTemplate());
        }

        #endregion
    }
}
