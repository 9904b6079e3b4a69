namespace IxteRia.Mobile.Models.Shoppy
{
    /// <summary>
    /// Named by an alias in the roaming status screen; no member is used.
    /// </summary>
    public class Message
    {
    }
}
