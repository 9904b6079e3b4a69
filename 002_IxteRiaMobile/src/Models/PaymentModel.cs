namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// What is being bought or transferred, handed from a selection screen to the payment and OTP screens.
    /// </summary>
    public class PaymentModel
    {
        public string Name { get; set; }

        public string BundleTitle { get; set; }

        public string BundleType { get; set; }

        public string Bundle { get; set; }

        public double Amount { get; set; }

        public string MobileNumber { get; set; }

        /// <summary>
        /// The bundle's reference, or the session id of a Mo'Nice or emergency top-up request.
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// The emergency top-up period code as text: "1" airtime, "2" data, "3" product.
        /// </summary>
        public string TypeOption { get; set; }
    }
}
