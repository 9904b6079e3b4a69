namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// One line of the spend-limit summary: a label and a whole-rand amount.
    /// </summary>
    public class CustomSpendLimitModel
    {
        public string Description { get; set; }

        public int Price { get; set; }
    }
}
