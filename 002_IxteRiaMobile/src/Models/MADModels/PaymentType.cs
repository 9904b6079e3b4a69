/*
 * Two payment methods: a credit card or a Prirodex account.
 */
using Xamarin.Forms;

namespace IxteRia.Mobile.Models.MADModels
{
    public enum PaymentType
    {
        CreditCard,
        PrirodexAccount
    }
}
