/*
 * Twenty-one web view link targets, numbered 0 to 20 in declaration order.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum WebViewLink
	{
		UnderstandingYourBillMobile,

		UnderstandingYourBillHome,

		UnderstandingYourBillBusiness,

		FAQ,

		ChatToAgent,

		Community,

		FindAStore,

		CheckCoverage,

		WiFiHotspots,

		ViewInternationalRoamingStatus,

		TermsAndConditions,

		DeviceSupportUrl,

		CustomUrl,


		/// <summary>
		/// Blank lines do not affect numbering, so BuyMinutes follows CustomUrl as 13.
		/// </summary>
		BuyMinutes,

		EmailUs,

		PhoneUs,

		Shop,

		CancelService,

		SupportndDownloads,

		Accounts,

		DeviceSetup,
	}
}
