/*
 * Bindable details of one order: reference, status, date, product names and display texts, each
 * stored through SetProperty so bindings refresh on change. FriendlyOrderStatus and
 * FriendlyOrderMessage are stored separately from OrderStatus and are not derived from it, so code
 * that sets the status must also set them.
 */
using System;
using MvvmHelpers;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels.Changes
{
    public class OrderDetailViewModel : BaseViewModel
    {
        #region Private fields
        private string _orderReference;
        private TrackingItemStatus _orderStatus;
        /// <summary>
        /// Holds DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime _orderDate;
        private string[] _productNames;
        private string _description;
        private string _serviceId;
        private int _isPositive;
        private string _friendlyOrderStatus;
        private string _friendlyOrderMessage;

        #endregion

        #region Public Properties
        public string OrderReference
        {
            get { return _orderReference; }

            set { SetProperty(ref _orderReference, value, nameof(OrderReference)); }
        }

        public TrackingItemStatus OrderStatus
        {
            get { return _orderStatus; }

            set { SetProperty(ref _orderStatus, value, nameof(OrderStatus)); }
        }

        public DateTime OrderDate
        {
            get { return _orderDate; }

            set { SetProperty(ref _orderDate, value, nameof(OrderDate)); }
        }

        /// <summary>
        /// SetProperty compares arrays by reference, so changing an element of the current array
        /// raises no notification. Assign a new array to refresh bindings.
        /// </summary>
        public string[] ProductNames
        {
            get { return _productNames; }

            set { SetProperty(ref _productNames, value, nameof(ProductNames)); }
        }

        public string Description
        {
            get { return _description; }

            set { SetProperty(ref _description, value, nameof(Description)); }
        }

        public string ServiceId
        {
            get { return _serviceId; }

            set { SetProperty(ref _serviceId, value, nameof(ServiceId)); }
        }

        /// <summary>
        /// This is an int, not a bool; this class gives its values no meaning.
        /// </summary>
        public int IsPositive
        {
            get { return _isPositive; }

            set { SetProperty(ref _isPositive, value, nameof(IsPositive)); }
        }

        public string FriendlyOrderStatus
        {
            get { return _friendlyOrderStatus; }

            set { SetProperty(ref _friendlyOrderStatus, value, nameof(FriendlyOrderStatus)); }
        }

        public string FriendlyOrderMessage
        {
            get { return _friendlyOrderMessage; }

            set { SetProperty(ref _friendlyOrderMessage, value, nameof(FriendlyOrderMessage)); }
        }
        #endregion
    }
}
