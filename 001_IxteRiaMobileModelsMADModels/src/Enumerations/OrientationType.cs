/*
 * Two orientations; Horizontal is 0 and therefore the default value.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum OrientationType
	{
		Horizontal,

		Vertical
	}
}
