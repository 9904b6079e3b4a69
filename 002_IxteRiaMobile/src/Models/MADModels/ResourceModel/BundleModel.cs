/*
 * Describes one bundle: its used, total and left amounts, each with its own unit string, plus an
 * expiry, the percentage available, and the unlimited flag that IIsUnlimited requires.
 */
using System;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;

namespace IxteRia.Mobile.Models.MADModels.ResourceModel
{
    public class BundleModel : IIsUnlimited
    {
        public string BundleName { get; set; }

        public double UsedAmount { get; set; }

        public double TotalAmount { get; set; }

        public double LeftAmount { get; set; }

        /// <summary>
        /// ExpiryDate is nullable, so a bundle can have no expiry. FriendlyExpiryDateString is set
        /// separately and is not derived from it here.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }

        public string FriendlyExpiryDateString { get; set; }

        public string UnitOfMeasureForTotalAmount { get; set; }

        public string UnitOfMeasureForUsedAmount { get; set; }

        public string UnitOfMeasureForLeftAmount { get; set; }

        public int PercentAvailable { get; set; }

        public bool IsUnlimited { get; set; }

        public bool IsLitVideo { get; set; }

        public string UsageString { get; set; }
    }
}
