/*
 * Five usage kinds from Data at 0 to None at 4; the remaining members alias Data, SMS, Wifi or
 * Voice.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum UsageHistoryType
	{
		Data,
		SMS,
		Wifi,
		Voice,
		None,
		Sms = SMS,
		WifI = Wifi,
		UsageHistoryTypeData = Data,
		UsageHistoryTypeSms = SMS,
		UsageHistoryTypeWiFi = Wifi,
		UsageHistoryTypeVoice = Voice
	}
}
