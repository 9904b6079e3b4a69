/*
 * Plain holder for a device's model and make text.
 */
namespace IxteRia.Mobile.Models.MADModels
{
    public class DeviceInfo
    {
        public string Model { get; set; }

        public string Make { get; set; }
    }
}
