/*
 * Describes one transferable resource: its bill-cycle bounds as strings, its expiry date, service
 * and type, its remaining and used amounts with their measure, and preformatted text for each
 * amount.
 */
using System;

namespace IxteRia.Mobile.Models.MADModels
{
    public class SubscriberTransferableResources
    {
        public string EndBillCycle { get; set; }

        /// <summary>
        /// ExpiryDate is not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime ExpiryDate { get; set; }

        public string Measure { get; set; }

        public string Service { get; set; }

        public string StartBillCycle { get; set; }

        public double TotalRemainingAmount { get; set; }

        public string TotalAmountAndMeasure { get; set; }

        public string Type { get; set; }

        public string TypeName { get; set; }

        public double UsedAmount { get; set; }

        public string UsedAmountAndMeasure { get; set; }

        public bool IsUnlimited { get; set; }

        public bool IsLITVideo { get; set; }

        public string UsageString { get; set; }
    }
}
