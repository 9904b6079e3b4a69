/*
 * Two members: GetHelp is 0 and the default, and JustPopMe is 1.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum GenericWebViewGoBack
	{
		GetHelp,
		JustPopMe
	}
}
