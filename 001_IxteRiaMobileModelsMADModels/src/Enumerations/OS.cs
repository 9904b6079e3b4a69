/*
 * Other is 0, so an unset OS value reads as Other.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum OS
	{
		Other,
		Android,
		Ios
	}
}
