/*
 * Navigation parameters shared by the product pages. Bundle lists travel as JSON strings, and the
 * receiving page must deserialize them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Models.MADModels.Navigation
{
    public class ProductBaseNavigation
    {
        /// <summary>
        /// Sets defaults: the left column, a mobile product, and both bundle fields set to "[]",
        /// the JSON of an empty list, so readers can deserialize them without a null check.
        /// </summary>
        public ProductBaseNavigation()
        {
            Index = CommandCentreColumn.Left;
            ProductType = ProductType.Mobile;
            EligibleBundles = JsonConvert.SerializeObject(new List<GetEligibleBundlesResponse.BundleType>());
            FixedLineBundles = JsonConvert.SerializeObject(new ObservableCollection<BundleTypeDropDownModel>());
        }

        public string ProductId { get; set; }

        public string FriendlyName { get; set; }

        public string PlanNumber { get; set; }

        public string PlanName { get; set; }

        public string Recipient { get; set; }

        public string ItemName { get; set; }

        public string ContactId { get; set; }

        public string CustomerId { get; set; }

        public string AccountSource { get; set; }

        public string BanNumber { get; set; }

        public bool FilterToFreemeBundles { get; set; }

        public PlanType PlanType { get; set; }

        public CommandCentreMenuItemType CommandCentreMenuItemType { get; set; }

        public ProductType ProductType { get; set; }

        public CommandCentreColumn Index { get; set; }

        public string EligibleBundles { get; set; }

        public string FixedLineBundles { get; set; }

        /// <summary>
        /// Gets no default here, unlike the two bundle fields above, so it is null until it is set.
        /// </summary>
        public string FixedLineLookAlikeBundles { get; set; }

        public string IspAccessUsername { get; set; }

        /// <summary>
        /// Also a string, and null until it is set.
        /// </summary>
        public string TransferableResources { get; set; }

    }
}
