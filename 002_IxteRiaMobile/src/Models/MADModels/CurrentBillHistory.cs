/*
 * Groups a FinancialAccount with its AccountNumber, BaNumber and the list of monthly invoice
 * summaries. Nothing ties the list to the numbers.
 */
using System.Collections.Generic;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Models.MADModels
{
    public class CurrentBillHistory
    {
		public FinancialAccount FinancialAccount { get; set; }

        public string AccountNumber { get; set; }

        public string BaNumber { get; set; }

		public List<CurrentBillMonthlySummaryModel> Invoices { get; set; }
    }
}
