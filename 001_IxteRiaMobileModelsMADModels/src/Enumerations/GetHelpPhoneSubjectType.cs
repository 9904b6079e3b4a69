/*
 * Three phone subject members with FriendlyName display text; NotApplicable is 0.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum GetHelpPhoneSubjectType
	{
		[FriendlyName("N/A")]NotApplicable,

		[FriendlyName("For Services")]Services,

		[FriendlyName("For Sales")]Sales
	}
}
