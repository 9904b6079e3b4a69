/*
 * Gives Json.NET the shape of a customer orders reply: a payload holding an array of CustomerOrder
 * entries, each bound key by key through JsonProperty.
 */
using Newtonsoft.Json;
using System;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
  

    public class GetCustomerOrdersDetailResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public CustomerOrderPayload Payload { get; set; }

        public class CustomerOrderPayload
        {
            [JsonProperty("orderDetails")]
            public CustomerOrder[] OrderDetails { get; set; }
        }

        public class CustomerOrder
        {
            [JsonProperty("orderNumber")]
            public string OrderNumber { get; set; }

            [JsonProperty("orderStatus")]
            public string OrderStatus { get; set; }

            /// <summary>
            /// The only non-string field: a missing key leaves DateTime's default, and a null or
            /// unreadable date fails the whole read.
            /// </summary>
            [JsonProperty("orderDate")]
            public DateTime OrderDate { get; set; }

            [JsonProperty("offerName")]
            public string OfferName { get; set; }

            [JsonProperty("translatedOfferName")]
            public string TranslatedOfferName { get; set; }

            /// <summary>
            /// The property is spelled ServiceId but binds to the JSON key "serviceID" through the
            /// attribute.
            /// </summary>
            [JsonProperty("serviceID")]
            public string ServiceId { get; set; }

            [JsonProperty("orderMessageIndicator")]
            public string OrderMessageIndicator { get; set; }

            [JsonProperty("friendlyOrderStatus")]
            public string FriendlyOrderStatus { get; set; }

            [JsonProperty("friendlyOrderMessage")]
            public string FriendlyOrderMessage { get; set; }
        }
    }
}
