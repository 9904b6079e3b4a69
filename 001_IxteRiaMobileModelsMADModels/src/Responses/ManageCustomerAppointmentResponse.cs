/*
 * Maps an appointment reply nested three deep. Payload wraps CustomerAppointmentResponse, which
 * holds a list of available slots and one query result. Slots and the query result share date,
 * band, message and time fields. In both, times stay strings while dates parse to DateTime.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class ManageCustomerAppointmentResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public CustomerAppointmentResult Payload { get; set; }

        public class CustomerAppointmentResult
        {
            [JsonProperty("customerAppointmentResponse")]
            public CustomerAppointment CustomerAppointmentResponse { get; set; }
        }

        public class CustomerAppointment
        {
            /// <summary>
            /// AvailableSlot is null when the key is absent and empty when the array is empty.
            /// </summary>
            [JsonProperty("availableSlot")]
            public List<AvailableslotResult> AvailableSlot { get; set; }

            [JsonProperty("queryResponse")]
            public QueryResponseResult QueryResponse { get; set; }
        }

        public class AvailableslotResult
        {
            /// <summary>
            /// A date-only value parses to midnight of that day. Start and end times are kept apart
            /// as strings in StartTime and EndTime.
            /// </summary>
            [JsonProperty("date")]
            public DateTime Date { get; set; }

            [JsonProperty("band")]
            public string Band { get; set; }

            /// <summary>
            /// Total and Available are plain ints, and nothing here keeps Available within Total.
            /// </summary>
            [JsonProperty("total")]
            public int Total { get; set; }

            [JsonProperty("available")]
            public int Available { get; set; }

            [JsonProperty("message")]
            public string Message { get; set; }

            [JsonProperty("startTime")]
            public string StartTime { get; set; }

            [JsonProperty("endTime")]
            public string EndTime { get; set; }
        }

        public class QueryResponseResult
        {
            /// <summary>
            /// A missing changeAllowed key leaves false.
            /// </summary>
            [JsonProperty("changeAllowed")]
            public bool ChangeAllowed { get; set; }

            [JsonProperty("band")]
            public string Band { get; set; }

            [JsonProperty("date")]
            public DateTime Date { get; set; }

            [JsonProperty("scheduleStatus")]
            public string ScheduleStatus { get; set; }

            /// <summary>
            /// Message is object here, unlike the string Message on a slot, so it accepts null,
            /// text or a nested JSON structure.
            /// </summary>
            [JsonProperty("message")]
            public object Message { get; set; }

            [JsonProperty("startTime")]
            public string StartTime { get; set; }

            [JsonProperty("endTime")]
            public string EndTime { get; set; }
        }

    }
}
