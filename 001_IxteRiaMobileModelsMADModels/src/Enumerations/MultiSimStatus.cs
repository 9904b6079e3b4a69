/*
 * Four status values; Active, not Unknown, is 0 and the default.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum MultiSimStatus
	{
		Active,
		NotActive,
		Pending,
		Unknown
	}

}
