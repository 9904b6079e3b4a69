/*
 * An empty class with only a parameterless constructor; it holds no data.
 */
namespace IxteRia.Mobile.Models.MADModels
{
    public class PrirodexUser
    {
        public PrirodexUser()
        {
        }
    }
}
