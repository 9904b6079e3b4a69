using MvvmHelpers;

namespace IxteRia.Mobile.Models.MADModels
{
    /// <summary>
    /// Exposes Info, Service and SubscriberFreeResource as plain auto-properties, so setting them
    /// raises no change notice.
    /// </summary>
    public class QueryTransferableResourcesModel : BaseViewModel
    {
        public string Info { get; set; }

        public string Service { get; set; }

        public SubscriberFreeResourceModel SubscriberFreeResource { get; set; }

    }
}
