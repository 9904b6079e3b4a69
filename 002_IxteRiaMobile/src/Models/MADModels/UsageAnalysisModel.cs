/*
 * Gathers usage analysis for one bill month: the most-dialled number, the longest call, and a
 * consolidated list of usage history detail items from the billing response.
 */
using System;
using System.Collections.Generic;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Models.MADModels
{
    public class UsageAnalysisModel
    {
        public DateTime BillMonth { get; set; }

        public MostDialledNumberModel MostDialedNumber { get; set; }

        public LongestVoiceCallModel LongestCall { get; set; }

        public List<GetBillingUsageHistoryDetailResponse.UsageHistoryDetailModel> ConsolidatedUsage { get; set; }
    }
}
