/*
 * Holds a single Result string.
 */
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
    public class LinkAccountModel
    {
        public string Result { get; set; }
    }
}
