/*
 * Maps an order progress reply with its own result fields and a payload array of orders, each with
 * a status, an application date and an order number.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class QueryOrderProgressResponse
    {
        public int resultCode { get; set; }
        public string resultMessageCode { get; set; }
        public string resultMessage { get; set; }
        public string friendlyCustomerMessage { get; set; }
        public QueryOrderProgressResponsePayload payload { get; set; }
    }

    public class QueryOrderProgressResponsePayload
    {
        /// <summary>
        /// orders stays null when the key is absent.
        /// </summary>
        public Order[] orders { get; set; }
    }

    public class Order
    {
        public string status { get; set; }
        /// <summary>
        /// applicationDate is kept as a string and not parsed into a date.
        /// </summary>
        public string applicationDate { get; set; }
        public string orderNumber { get; set; }
    }

}
