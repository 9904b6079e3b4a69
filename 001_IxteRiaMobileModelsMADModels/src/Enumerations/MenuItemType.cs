/*
 * Menu item kinds, with Unknown at 0 as the default value.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum MenuItemType
	{
		Unknown,

		TopUp,

		MyBill,

		Balance,

		Vouchers,

		Coverage,

		Stores,

		Login,

		ViewUsage,

		Wifi,

		Shop,

		GetHelp
	}
}
