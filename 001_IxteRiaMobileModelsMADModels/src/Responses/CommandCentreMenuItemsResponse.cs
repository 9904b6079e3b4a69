/*
 * Menu-item reply whose payload array binds to MenuItems; each item has a name, a column number
 * and a string value.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class CommandCentreMenuItemsResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public List<CommandCentreMenuItem> MenuItems { get; set; }

        public class CommandCentreMenuItem
        {
            [JsonProperty("itemName")]
            public string ItemName { get; set; }

            /// <summary>
            /// Zero when columnNumber is missing, so an absent key cannot be told apart from column
            /// 0.
            /// </summary>
            [JsonProperty("columnNumber")]
            public int ColumnNumber { get; set; }

            [JsonProperty("value")]
            public string Value { get; set; }
        }
    }
}
