/*
 * Maps a roaming order reply. It has top-level result fields and a payload with customer, contact
 * and service ids, status strings and a list of order actions.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class InternationalRoamingResponse : BaseResponse
    {
        /// <summary>
        /// resultCode is an int, so a non-numeric value in the JSON fails deserialization. In
        /// QueryFixedLineFaultResponse the same key is a string.
        /// </summary>
        [JsonProperty("resultCode")]
        public int resultCode { get; set; }
        [JsonProperty("resultMessageCode")]
        public string resultMessageCode { get; set; }
        [JsonProperty("resultMessage")]
        public string resultMessage { get; set; }
        [JsonProperty("friendlyCustomerMessage")]
        public string friendlyCustomerMessage { get; set; }
        [JsonProperty("payload")]
        public Payload payload { get; set; }

        public class OrderAction
        {
            [JsonProperty("orderActionId")]
            public string OrderActionId { get; set; }

            [JsonProperty("orderActionStatus")]
            public string OrderActionStatus { get; set; }
        }

        public class Payload
        {
            /// <summary>
            /// OrderActions is null when the key is absent and empty when the JSON array is empty.
            /// </summary>
            [JsonProperty("orderActions")]
            public List<OrderAction> OrderActions { get; set; }

            [JsonProperty("customerId")]
            public string CustomerId { get; set; }

            [JsonProperty("contactId")]
            public string ContactId { get; set; }

            [JsonProperty("serviceId")]
            public string ServiceId { get; set; }

            /// <summary>
            /// ApplicationDate is a string and is not parsed, so its format comes through
            /// unchanged.
            /// </summary>
            [JsonProperty("applicationDate")]
            public string ApplicationDate { get; set; }

            /// <summary>
            /// OrderStatus and each OrderActionStatus are separate strings, and nothing here
            /// derives one from the others.
            /// </summary>
            [JsonProperty("orderStatus")]
            public string OrderStatus { get; set; }

            [JsonProperty("orderId")]
            public string OrderId { get; set; }
        }
    }
}
