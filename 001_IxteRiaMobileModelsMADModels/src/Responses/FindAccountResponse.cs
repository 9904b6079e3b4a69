/*
 * Internal list of account strings, with no JSON attributes or result fields.
 */
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    internal class FindAccountResponse
    {
        public List<string> Accounts { get; set; }
    }
}
