/*
 * Five purchase values; Bundles and Airtime alias PurchaseBundle (1) and GetAirtime (4).
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum PurchaseType
	{
		PayBill,
		PurchaseBundle,
		ISPTopUp,
		FLLATopup,
		GetAirtime,
		Bundles = PurchaseBundle,
		Airtime = GetAirtime,
	}
}
