namespace IxteRia.Mobile.Models.Products
{
    /// <summary>
    /// A product row of the Products tab.
    /// </summary>
    public class ProductsResponse
    {
        public string Name { get; set; }
    }
}
