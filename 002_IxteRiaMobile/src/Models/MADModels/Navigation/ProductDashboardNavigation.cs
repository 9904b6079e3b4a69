/*
 * Product navigation parameters plus counts of mobile and home products, both zero until they are
 * set.
 */
namespace IxteRia.Mobile.Models.MADModels.Navigation
{
    public class ProductDashboardNavigation : ProductBaseNavigation
    {
        public int MobileProductsCount { get; set; }

        public int HomeProductsCount { get; set; }

        public ProductDashboardNavigation()
        {
            
        }
    }

}
