/*
 * Returns bill item view models together with a flag that reports whether errors occurred.
 */
using System.Collections.Generic;
using IxteRia.Mobile.Models.MADModels.Changes;

namespace IxteRia.Mobile.Models.MADModels
{
    public class MyBillingAccountResult
    {
        public List<MyBillItemViewModel> BillingItems { get; set; }

        public bool HasErrors { get; set; }
    }
}
