namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// Airtime balance entry of the dashboard; created but no member is used.
    /// </summary>
    public class AirtimeBalanceModel
    {
    }
}
