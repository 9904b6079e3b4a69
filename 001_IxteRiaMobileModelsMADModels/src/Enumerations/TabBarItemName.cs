/*
 * Names tab bar and screen items, numbered from Help at 0 in declaration order.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
    public enum TabBarItemName
    {
        Help,

        Track,
        /// <summary>
        /// ONNET variants are separate members with their own values, not aliases.
        /// </summary>
        ONNETTrack,

        SlideOutMenu,

        Login,

        Products,
        ONNETProducts,

        Bill,
        ONNETBill,
        Profile,

		Inbox,

		AccountTotal,

		AccountSettings,

		CurrentBill,

		PaymentHistory,

		TrackingItem,

		DisputeBill,

		Deregister,

		DeviceDetails,

		Upgrade,

		ChangePassword,
		Dashboard
	}
}
