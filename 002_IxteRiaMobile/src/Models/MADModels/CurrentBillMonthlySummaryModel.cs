/*
 * Summary of one billing month with its account summaries. Value and PaymentDueDate are nullable,
 * so a month may lack an amount or a due date. ForDate always holds a date, which is
 * DateTime.MinValue if never assigned.
 */
using System;
using System.Collections.Generic;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Models.MADModels
{
    public class CurrentBillMonthlySummaryModel
    {
        public double? Value { get; set; }

        public DateTime ForDate { get; set; }

        public DateTime? PaymentDueDate { get; set; }

        public bool IsOutstanding { get; set; }

        public bool IsCurrentMonth { get; set; }

        public List<AccountSummary> AccountSummaries { get; set; }
    }
}
