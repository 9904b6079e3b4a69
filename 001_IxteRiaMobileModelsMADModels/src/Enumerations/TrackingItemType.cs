/*
 * Three tracking kinds numbered 0 to 2; every later member is an alias sharing one of those
 * values.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum TrackingItemType
	{
		ProblemTrackingHistory,
		YourOrders,
		Appointments,
		Appointment = Appointments,
		APPOINTMENT = Appointments,
		TrackOrder = YourOrders,
		Order = YourOrders,
		ProblemTracking = ProblemTrackingHistory,
		Assurance = ProblemTrackingHistory,
		Fault = ProblemTrackingHistory
	}
}
