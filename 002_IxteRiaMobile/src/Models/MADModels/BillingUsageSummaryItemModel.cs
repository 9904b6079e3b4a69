/*
 * Plain record for one billed usage entry: bill month, account and customer ids, originating and
 * destination numbers, usage figures and charge. It raises no change notices. CallDuration is an
 * int, while Duration is separate text.
 */
using System;
namespace IxteRia.Mobile.Models.MADModels
{
    public class BillingUsageSummaryItemModel
    {
        public DateTime BillMonth { get; set; }
        public int ReportNumber { get; set; }
        public string BaNumber { get; set; }
        public string CustomerId { get; set ; }
        public DateTime StartDate { get; set; }
        public string Product { get; set; }
        public string OriginatingMsisdn { get; set; }
        public string DestinationMsisdn { get; set; }
        public int CallDuration { get; set; }
        public int UsageMb { get; set; }
        public string EventType { get; set; }
        public string Duration { get; set; }
        public double ChargeAmount { get; set; }
        public int Total { get; set; }
    }
}
