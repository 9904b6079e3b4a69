/*
 * Drop-down item grouping a list of bundles under one type; equality compares Title only.
 */
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels
{
    public class BundleTypeDropDownModel : DropDownItem
    {
        public List<BundleDropDownModel> Bundles { get; set; }
    }
}
