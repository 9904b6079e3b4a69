namespace IxteRia.Mobile.Models.Order
{
    /// <summary>
    /// An order as the order list and order detail screens show it.
    /// </summary>
    public class OrderResponse
    {
        public string Id { get; set; }

        public string Description { get; set; }
    }
}
