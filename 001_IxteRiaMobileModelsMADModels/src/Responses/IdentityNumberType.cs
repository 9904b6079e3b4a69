/*
 * Three identity number kinds; SAID is 0 and the default value.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
	public enum IdentityNumberType
	{
		SAID,
		Passport,
		Refugee,
	}
}
