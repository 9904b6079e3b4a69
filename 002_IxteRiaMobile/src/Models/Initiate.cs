namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// Body of the emergency top-up OTP initiate request.
    /// </summary>
    public class Initiate
    {
        public string cellNo { get; set; }

        public string referenceOne { get; set; }

        public string referenceTwo { get; set; }

        public string referenceThree { get; set; }

        public string referenceFour { get; set; }
    }
}
