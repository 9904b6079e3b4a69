/*
 * Five tab pages; MultiAccountTab is 0 and the default.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum TabPage
	{
		MultiAccountTab,

		AccountTotal,

		CurrentBill,

		PaymentHistory,

		AccountSettings
	}
}
