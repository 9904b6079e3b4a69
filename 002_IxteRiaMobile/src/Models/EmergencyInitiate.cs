namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// Reply of the emergency top-up OTP initiate request, and body of the OTP validate request.
    /// </summary>
    public class EmergencyInitiate
    {
        public string sessionId { get; set; }

        public string otp { get; set; }
    }
}
