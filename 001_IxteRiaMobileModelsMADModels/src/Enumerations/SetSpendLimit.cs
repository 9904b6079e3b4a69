/*
 * Two spend limit periods; Month is 0 and the default.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum SetSpendLimit
	{
		Month,
		Permanent,
	}
}
