/*
 * Product navigation parameters extended with usage figures, expiry, flags and serialized balances
 * for a detail page. The three amounts are stored separately, and nothing checks that used plus
 * remaining equals total.
 */
using System;

namespace IxteRia.Mobile.Models.MADModels.Navigation
{
    public class ProductDetailNavigation : ProductBaseNavigation
    {
        public double UsedAmount { get; set; }

        public double RemainingAmount { get; set; }

        public double TotalAmount { get; set; }

        public string Measure { get; set; }

        public int Count { get; set; }

        public DateTime ExpiryDate { get; set; }

        public bool IsUnlimited { get; set; }

        public bool HasNoFreeResources { get; set; }

        public int MobileProductsCount { get; set; }

        public int HomeProductsCount { get; set; }

        /// <summary>
        /// Balances stored as text, and null until set.
        /// </summary>
        public string BalancesSerialized { get; set; }

        public ProductDetailNavigation()
        {

        }
    }

}
