/*
 * Product navigation parameters plus a PUK number, which is null until set.
 */
namespace IxteRia.Mobile.Models.MADModels.Navigation
{
    public class ProductPukNavigation : ProductBaseNavigation
    {
        public string PukNumber { get; set; }

        public ProductPukNavigation()
        {

        }
    }
}
