using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MobileAppDashboard
{
    /// <summary>
    /// Service data handed to the aggregate traffic page.
    /// </summary>
    public class CommandCentreServiceDataModel
    {
        /// <summary>
        /// A deep copy, made by a JSON round trip, so the page cannot change the caller's model.
        /// </summary>
        public object NDeepCloneBin() => JsonConvert.DeserializeObject(JsonConvert.SerializeObject(this), GetType());
    }
}
