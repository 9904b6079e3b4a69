/*
 * Models a usage summary returned as a generic table: the payload holds rows, and each row is a
 * list of named columns whose values are all strings. Callers find a field by matching ColumnName
 * and parse ColumnValue themselves.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetBillingUsageHistorySummaryResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public BillingUsageSummaryResult Payload { get; set; }

        public class BillingUsageSummaryResult
        {
            [JsonProperty("resultRow")]
            public List<ResultsRow> ResultRow { get; set; }
        }

        public class ResultsRow
        {
            [JsonProperty("column")]
            public List<Column> Column { get; set; }
        }

        public class Column
        {
            [JsonProperty("columnName")]
            public string ColumnName { get; set; }

            [JsonProperty("columnValue")]
            public string ColumnValue { get; set; }
        }
    }
}
