namespace IxteRia.Mobile.Models.MADModels.Requests
{
    /// <summary>
    /// Links a fixed line or mobile account to the user's profile. AccountService always sends the
    /// association fields and the rest only when they are set.
    /// </summary>
    public class LinkAccountRequest
    {
        public string AssociationType { get; set; }
        public string Username { get; set; }
        public string AssociationIdType { get; set; }
        public string AssociationId { get; set; }
        public string Dn { get; set; }
        public string BAN { get; set; }
        public string BusinessRegNumber { get; set; }
        public string MSISDN { get; set; }
        public string PrirodexAccountNumber { get; set; }
        public string FriendlyName { get; set; }
        public string OTP { get; set; }
    }
}
