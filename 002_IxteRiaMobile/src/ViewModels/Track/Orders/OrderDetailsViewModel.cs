/*
 * Holds the order passed in through navigation so the details page can bind to it.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.Order;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.Track.Orders
{
    public class OrderDetailsViewModel : ViewModelBase
    {
        private OrderResponse _order;

        public OrderResponse Order
        {
            get
            {
                return _order;
            }
            set
            {
                _order = value;
                OnPropertyChanged(nameof(Order));
            }
        }

        public OrderDetailsViewModel()
        {
        }

        public override Task InitializeAsync(object navigationData)
        {
            Order = new OrderResponse();
            // The cast yields null when navigationData is not an OrderResponse. That null replaces
            // the empty order made on the line before, so bindings must cope with a null Order.
            Order = navigationData as OrderResponse;
            return base.InitializeAsync(navigationData);
        }
    }
}
