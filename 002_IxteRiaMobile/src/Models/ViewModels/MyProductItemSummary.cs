using System;

namespace IxteRia.Mobile.Models.ViewModels
{
    /// <summary>
    /// Totals of one product's free resources, or HasNoResources when it has none.
    /// </summary>
    public class MyProductItemSummary
    {
        public string Measure { get; set; }

        public double TotalAmount { get; set; }

        public double RemainingAmount { get; set; }

        public double UsedAmount { get; set; }

        public int Count { get; set; }

        public bool IsUnlimited { get; set; }

        public DateTime ExpiryDate { get; set; }

        public bool HasNoResources { get; set; }
    }
}
