/*
 * Title and amount pair for one bill figure on a dashboard. The only constructor takes both
 * values, though each stays settable later.
 */
using MvvmHelpers;
using Newtonsoft.Json;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
    public class DashboardBillItem
    {
        public DashboardBillItem(string title, double amount)
        {
            Title = title;
            Amount = amount;
        }

        public string Title { get; set; }

        public double Amount { get; set; }
    }
}
