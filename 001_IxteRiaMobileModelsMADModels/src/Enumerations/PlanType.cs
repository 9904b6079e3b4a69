/*
 * Plan kinds, with Unknown at 0 as the default value.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum PlanType
	{
		Unknown,
		Postpaid,
		Hybrid,
		Prepaid
	}
}
