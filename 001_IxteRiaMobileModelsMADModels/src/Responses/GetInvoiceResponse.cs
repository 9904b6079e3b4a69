/*
 * Shapes an invoice-list reply: Payload holds a list of Invoice items, and each item has a
 * DocumentHeader giving the document id, bill date and period start.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetInvoiceResponse : BaseResponse
    {
        public class DocumentHeader
        {
            /// <summary>
            /// These members have no attributes, so Newtonsoft.Json matches the JSON keys to the
            /// property names, ignoring case.
            /// </summary>
            public string documentID { get; set; }
            public DateTime billDate { get; set; }
            public DateTime startPeriod { get; set; }
        }

        public class Invoice
        {
            public DocumentHeader DocumentHeader { get; set; }
        }

        public class GetInvoiceResponsePayload
        {
            public List<Invoice> Invoices { get; set; }
        }

        [JsonProperty("payload")]
        public GetInvoiceResponsePayload Payload { get; set; }
    }
}
