/*
 * Lists feature keys grouped by the CC_, Prod_ and Profile_ prefixes, with Unknown at value 0.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum FeasibilityMatrixItem
	{
		/// <summary>
		/// Unknown is 0, so default(FeasibilityMatrixItem) and any unset field read as Unknown.
		/// </summary>
		Unknown,
		/// <summary>
		/// Later members count up from 1 in declaration order, so inserting one shifts every value
		/// after it.
		/// </summary>
		CC_BlacklistSim,
		CC_InternationalRoaming,
		CC_MobileTopup,
		CC_MultiSim,
		CC_Puk,
		CC_RedeemVoucher,
		CC_SpendLimit,
		CC_SubscriptionContentServices,
		CC_TransferAirtime,
		CC_TransferData,
		CC_IspTopup,
		CC_FLLATopup,
		Prod_FindWifiHotspot,
		Prod_SmsMonthlyUsageBundles,
		Prod_SmsUsage,
		Prod_SmsUsageHistory,
		Prod_UpgradeCheck,
		Prod_VoiceMonthlyUsage,
		Prod_VoiceUsage,
		Prod_VoiceUsageHistory,
		Prod_WifiUsageHistory,
		Prod_WifiMonthlyUsageBundles,
		Prod_WifiUsage,
		Prod_DataMonthlyUsageBundles,
		Prod_DataUsage,
		Prod_DataUsageHistory,
		Profile_ManageSecurity,
	}
}
