using System.Collections.Generic;

namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// The subscriber's Mo'Nice session and deal groups, as the deals reply carries them.
    /// </summary>
    public class TelbeMex
    {
        public string sessionid { get; set; }

        public string msisdn { get; set; }

        public string uid { get; set; }

        public string response_msg { get; set; }

        public List<ProductList> ProductList { get; set; }
    }
}
