namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// Top level of the Mo'Nice deals reply.
    /// </summary>
    public class Root
    {
        public TelbeMex TelbeMex { get; set; }
    }
}
