/*
 * Carries a list of LogAFaultItemViewModel and a HasErrors flag that is set on its own, not
 * derived from the list.
 */
using System.Collections.Generic;
using IxteRia.Mobile.Models.MADModels.Changes;

namespace IxteRia.Mobile.Models.MADModels
{
    public class LogAFaultAccountResult
    {
        public List<LogAFaultItemViewModel> LogAFaultItems { get; set; }

        public bool HasErrors { get; set; }
    }
}
