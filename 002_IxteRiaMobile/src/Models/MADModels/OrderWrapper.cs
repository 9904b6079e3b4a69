/*
 * Groups a list of order tracking items with counts of total, solved and pending orders, and
 * exposes them all as read-only from outside the class.
 */
using System.Collections.Generic;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Models.MADModels
{
    public class OrderWrapper
    {
        public List<TrackItemDetailNavigation> TotalListOfOrders { get; }

        int _totalNumberOfRecords;
        public int TotalNumberOfRecords
        {
            get => _totalNumberOfRecords;
            private set { }
        }

        public int TotalSolvedOrders { get; }

        public int TotalPendingOrders { get; }

        /// <summary>
        /// Creates the order list here, so TotalListOfOrders is never null after construction.
        /// </summary>
        public OrderWrapper(GetCustomerOrdersDetailResponse.CustomerOrderPayload payload, string rn = "")
        {
            TotalListOfOrders = new List<TrackItemDetailNavigation>();
            
        }
    }
}
