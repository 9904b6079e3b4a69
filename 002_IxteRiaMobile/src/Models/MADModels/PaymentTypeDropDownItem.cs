/*
 * Drop-down entry that also carries the PaymentType it stands for.
 */
namespace IxteRia.Mobile.Models.MADModels
{
    public class PaymentTypeDropDownItem : DropDownItem
    {
        public PaymentType PaymentType { get; set; }
    }
}
