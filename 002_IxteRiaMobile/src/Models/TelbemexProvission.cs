namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// Body of the Mo'Nice provision and OTP requests, and their reply.
    /// </summary>
    public class TelbemexProvission
    {
        public string sessionId { get; set; }

        public string key { get; set; }

        public string otp { get; set; }

        public bool success { get; set; }
    }
}
