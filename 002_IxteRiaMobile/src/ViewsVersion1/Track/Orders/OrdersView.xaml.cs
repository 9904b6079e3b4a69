using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Track.Orders
{
    /// <summary>
    /// The page of OrdersViewModel: the customer's orders, filtered by the search; a tapped order opens its details.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrdersView : ContentPage
    {
        public OrdersView()
        {
            InitializeComponent();
        }
    }
}
