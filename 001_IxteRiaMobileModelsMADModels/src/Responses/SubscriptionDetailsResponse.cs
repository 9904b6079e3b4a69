/*
 * Subscription details reply that extends BaseResponse with a payload mapped from the JSON key
 * "payload" into the nested Subscription type. Explicit JsonProperty names let the camel-case JSON
 * keys fill the Pascal-case properties.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class SubscriptionDetailsResponse : BaseResponse
    {
        #region Properties
        [JsonProperty("payload")]
        public Subscription Payload { get; set; }
        #endregion

        #region Constructors
        public SubscriptionDetailsResponse()
        {
        }
        #endregion

        #region Nested Classes
        /// <summary>
        /// Holds the product name and the name, each left null when its key is missing from the
        /// payload.
        /// </summary>
        public class Subscription
        {
            #region Properties
            [JsonProperty("productName")]
            public string ProductName { get; set; }
            [JsonProperty("name")]
            public string Name { get; set; }
            #endregion

            #region Constructors
            public Subscription()
            {
            }
            #endregion
        }
        #endregion
    }
}
