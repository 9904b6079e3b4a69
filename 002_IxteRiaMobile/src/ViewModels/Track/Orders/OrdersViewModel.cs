/*
 * Lists the customer's orders with a text filter. InitializeAsync fetches order details through
 * IOrdersManager, maps each one to an OrderResponse of order number and offer name, and keeps the
 * results in CompleteList. Search always rebuilds the bound Orders collection from CompleteList,
 * and it runs both on initialization and on every SearchTerm change. Tapping an order navigates to
 * OrderDetailsViewModel with that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models.Order;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.Track.Orders
{
    public class OrdersViewModel : ViewModelBase
    {
        private readonly IOrdersManager _ordersManager;

        /// <summary>
        /// Unfiltered master list. It starts empty, so a search before loading yields an empty
        /// Orders.
        /// </summary>
        private List<OrderResponse> CompleteList { get; set; } = new List<OrderResponse>();

        private System.Collections.ObjectModel.ObservableCollection<OrderResponse> _orderResponses;
        private string _searchTerm;

        public System.Collections.ObjectModel.ObservableCollection<OrderResponse> Orders
        {
            get
            {
                return _orderResponses;
            }
            set
            {
                _orderResponses = value;
                OnPropertyChanged(nameof(Orders));
            }
        }

        public string SearchTerm
        {
            get
            {
                return _searchTerm;
            }
            set
            {
                _searchTerm = value;
                // Search runs before the SearchTerm change is raised, so Orders is already
                // filtered when bindings see the new term.
                Search(_searchTerm);
                OnPropertyChanged(nameof(SearchTerm));
            }
        }

        /// <summary>
        /// Returns a new command on every read.
        /// </summary>
        public ICommand GoToOrderDetailsPageCommand => new Xamarin.Forms.Command<OrderResponse>(GotoOrderDetailsPage);

        private void Search(string searchTerm)
        {
            try
            {
                // A null or empty term shows every order. Otherwise the match is a
                // case-insensitive substring test on Description, and orders with no description
                // are dropped. Example: the term "fibre" keeps "Home Fibre 20" and drops "Data
                // 1GB".
                Orders = string.IsNullOrEmpty(searchTerm) ? new System.Collections.ObjectModel.ObservableCollection<OrderResponse>(CompleteList) : new System.Collections.ObjectModel.ObservableCollection<OrderResponse>(CompleteList.Where((OrderResponse r) => !string.IsNullOrEmpty(r.Description) && r.Description.ToLower().Contains(_searchTerm.ToLower())));
            }
            catch (Exception)
            {
                // If filtering throws, the full unfiltered list is shown instead.
                Orders = new System.Collections.ObjectModel.ObservableCollection<OrderResponse>(CompleteList);
            }
        }

        public void GotoOrderDetailsPage(OrderResponse o)
        {
            NavigationService.NavigateToAsync<OrderDetailsViewModel>(o);
        }

        /// <summary>
        /// Loads the orders of the signed-in customer's ID number (none before sign-in, when the
        /// back end answers for this session's SIM) and shows them through the current search.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
            try
            {
                IsBusy = true;
                var payload = await _ordersManager.GetCustomerOrdersDetailsAsync(SettingsManager.GetProfile()?.IdNumber, "OrdersViewModel");
                // TranslatedOfferName is used when present, with OfferName as the fallback. A null
                // payload or a null OrderDetails throws here and is handled by the catch below.
                CompleteList = payload.OrderDetails.Select(o => new OrderResponse { Id = o.OrderNumber, Description = o.TranslatedOfferName ?? o.OfferName }).ToList();
                Search(SearchTerm);
            }
            catch (Exception ex)
            {
                // Shows the exception's own message and passes a callback that calls
                // NavigationService.InitializeAsync.
                ShowCustomMessage("Notification", ex.Message, async () => await NavigationService.InitializeAsync());
            }
            finally
            {
                IsBusy = false;
            }
        }

        public OrdersViewModel(IOrdersManager ordersManager)
        {
            _ordersManager = ordersManager;
        }

    }
}
