/*
 * Plain record of one fixed-voice allowance: offer details, unit, quota figures and billing links.
 * Quota, UtilizedQuota, RemainingQuota and RolledQuotaFromPreviousMonth are stored separately.
 * Nothing here derives one from another or checks that they add up.
 */
namespace IxteRia.Mobile.Models.MADModels
{
    public class FixedVoiceFreeResourcesModel
    {
        public string PerformanceIndicator { get; set; }
        public string OfferName { get; set; }
        public string UOM { get; set; }
        public double Quota { get; set; }
        public double UtilizedQuota { get; set; }
        public double RemainingQuota { get; set; }
        public string OfferId { get; set; }
        public string BillingArrangement { get; set; }
        public string PayChannel { get; set; }
        public string ItemId { get; set; }
        public string Role { get; set; }
        public string OfferInstance { get; set; }
        public double RolledQuotaFromPreviousMonth { get; set; }
        public string AllowanceType { get; set; }
        public string SubscriberNumber { get; set; }
    }
}
