/*
 * Wraps one subscriber free-resource entry with its Info and Service text.
 * SubscriberFreeResourceModel holds the allowance: numeric remaining and used amounts alongside
 * separate text versions, bill-cycle bounds as strings, and ExpiryDate as a DateTime.
 */
using System;
namespace IxteRia.Mobile.Models.MADModels
{
    public class GetFreeResourceModel
    {
        public string Info { get; set; }

        public string Service { get; set; }

        public SubscriberFreeResourceModel SubscriberFreeResource { get; set; }
    }

    public class SubscriberFreeResourceModel
    {
        public string EndBillCycle { get; set; }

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

        /// <summary>
        /// IsUnlimited is stored as given, not derived from the amounts, and UsageString is free
        /// text set by whoever fills the model.
        /// </summary>
        public bool IsUnlimited { get; set; }
        public bool IsLITVideo { get; set; }
        public string UsageString { get; set; }
    }
}
