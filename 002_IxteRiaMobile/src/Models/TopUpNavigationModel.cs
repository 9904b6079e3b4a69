/*
 * Holds four strings fixed by the constructor. The properties have no setters, so a receiving
 * screen can read the choices but cannot change them after they are handed over.
 */
namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// The top-up choices handed to the confirmation screen.
    /// </summary>
    public class TopUpNavigationModel
    {
        public TopUpNavigationModel(string bundle, string bundleType, string paymentMethod, string title)
        {
            Bundle = bundle;
            BundleType = bundleType;
            PaymentMethod = paymentMethod;
            Title = title;
        }

        public string Bundle { get; }

        public string BundleType { get; }

        public string PaymentMethod { get; }

        public string Title { get; }
    }
}
