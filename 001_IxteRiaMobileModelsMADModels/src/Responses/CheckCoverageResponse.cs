/*
 * Models a coverage-check reply that does not derive from BaseResponse and reports errorCode,
 * errorString and message itself. Data flows through Results.Items, where each ResponseItem wraps
 * one Payload, and Payload.AccessInfo.DataAccessInfo.DataAccess lists data-access types with their
 * port counts. Payload mixes upper-case coverage keys with camelCase balance and loan keys, so a
 * reply of either kind binds to the same class. Keys absent from a reply leave strings and arrays
 * null and numbers zero.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public class CheckCoverageResponse
    {
        /// <summary>
        /// Zero both when the service sends 0 and when errorCode is missing, since an int cannot
        /// hold null.
        /// </summary>
        [JsonProperty(PropertyName = "errorCode")]
        public int ErrorCode { get; set; }

        [JsonProperty(PropertyName = "errorString")]
        public string ErrorString { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "results")]
        public Results Results { get; set; }
    }

    /// <summary>
    /// One data-access entry; the port counts and exchange speed are plain ints, and Type is free
    /// text as sent.
    /// </summary>
    public class DataAccess
    {
        [JsonProperty(PropertyName = "assignablePorts")]
        public int AssignablePorts { get; set; }

        [JsonProperty(PropertyName = "availablePortCount")]
        public int AvailablePortCount { get; set; }

        [JsonProperty(PropertyName = "maximumExchangeSpeed")]
        public int MaximumExchangeSpeed { get; set; }

        [JsonProperty(PropertyName = "totalPortCount")]
        public int TotalPortCount { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
    }

    public class DataAccessInfo
    {
        [JsonProperty(PropertyName = "dataAccess")]
        public List<DataAccess> DataAccess { get; set; }
    }

    public class AccessInfo
    {
        [JsonProperty(PropertyName = "dataAccessInfo")]
        public DataAccessInfo DataAccessInfo { get; set; }
    }

    /// <summary>
    /// Shared payload type for this namespace; nested classes named Payload elsewhere, such as in
    /// CreateTicketResponse, hide it inside their enclosing class.
    /// </summary>
    public class Payload
    {
        [JsonProperty(PropertyName = "SEQUENCE_ID")]
        public string SequenceId { get; set; }

        [JsonProperty(PropertyName = "AMID")]
        public string AMId { get; set; }


        [JsonProperty(PropertyName = "ADDRESS")]
        public string Address { get; set; }


        /// <summary>
        /// LAT and LON values are kept as strings and are not parsed here.
        /// </summary>
        [JsonProperty(PropertyName = "LAT")]
        public string Lat { get; set; }


        /// <summary>
        /// The property is named Long but binds the LON key.
        /// </summary>
        [JsonProperty(PropertyName = "LON")]
        public string Long { get; set; }

        [JsonProperty(PropertyName = "TM3G")]
        public string TM3G { get; set; }

        [JsonProperty(PropertyName = "TMLTE")]
        public string TMLTE { get; set; }

        [JsonProperty(PropertyName = "TMLTEADV")]
        public string TMLTEADV { get; set; }

        [JsonProperty(PropertyName = "FTTHBoundary")]
        public string FTTHBoundary { get; set; }

        [JsonProperty(PropertyName = "VDSLBoundary")]
        public string VDSLBoundary { get; set; }

        [JsonProperty(PropertyName = "DSLBoundary")]
        public string DSLBoundary { get; set; }

        /// <summary>
        /// Each speed is an int paired with a separate unit string; no unit conversion happens
        /// here, so speeds compare meaningfully only when their units match.
        /// </summary>
        [JsonProperty(PropertyName = "CBRSpeed")]
        public int CBRSpeed { get; set; }

        [JsonProperty(PropertyName = "CBRSpeedUnit")]
        public string CBRSpeedUnit { get; set; }

        [JsonProperty(PropertyName = "DPSpeed")]
        public int DPSpeed { get; set; }

        [JsonProperty(PropertyName = "DPSpeedUnit")]
        public string DPSpeedUnit { get; set; }

        [JsonProperty(PropertyName = "accessInfo")]
        public AccessInfo AccessInfo { get; set; }

        [JsonProperty(PropertyName = "fibreProductSpeed")]
        public int FibreProductSpeed { get; set; }

        [JsonProperty(PropertyName = "fibreProductSpeedUnit")]
        public string FibreProductSpeedUnit { get; set; }

        [JsonProperty(PropertyName = "productSpeed")]
        public int ProductSpeed { get; set; }

        [JsonProperty(PropertyName = "productSpeedUnit")]
        public string ProductSpeedUnit { get; set; }

        /// <summary>
        /// From here on the keys are camelCase, unlike the upper-case coverage keys above.
        /// </summary>
        [JsonProperty("msisdn")]
        public string Msisdn { get; set; }

        [JsonProperty("voiceBalance")]
        public long VoiceBalance { get; set; }

        [JsonProperty("outstandingAmount")]
        public long OutstandingAmount { get; set; }

        [JsonProperty("totalRemainingAmount")]
        public long TotalRemainingAmount { get; set; }

        [JsonProperty("loans")]
        public Loan[] Loans { get; set; }

        /// <summary>
        /// Untyped, so any JSON shape for repayments is accepted as is.
        /// </summary>
        [JsonProperty("repayments")]
        public object Repayments { get; set; }

        [JsonProperty("dataBalances")]
        public Balance[] DataBalances { get; set; }

        [JsonProperty("productBalances")]
        public Balance[] ProductBalances { get; set; }
    }

    public class ResponseItem
    {
        [JsonProperty(PropertyName = "payload")]
        public Payload Payload { get; set; }
    }

    public class Results
    {
        [JsonProperty(PropertyName = "items")]
        public List<ResponseItem> Items { get; set; }
    }
}
