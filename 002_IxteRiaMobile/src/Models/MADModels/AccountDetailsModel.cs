/*
 * Plain data holder for an account's months complete and total, and its expiry and renewal dates.
 */
using System;
namespace IxteRia.Mobile.Models.MADModels
{
    public class AccountDetailsModel
    {
        public int MonthsComplete { get; set; }

        public int MonthsTotal { get; set; }

        public DateTime ExpiryDate { get; set; }

        public DateTime RenewalDate { get; set; }
    }
}
