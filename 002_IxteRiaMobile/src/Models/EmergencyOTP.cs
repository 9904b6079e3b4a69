namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// Reply of the emergency top-up OTP validate request.
    /// </summary>
    public class EmergencyOTP
    {
        public bool success { get; set; }

        public string referenceThree { get; set; }

        public string referenceFour { get; set; }
    }
}
