/*
 * Seven service names from 0; ToString returns the underscored names as written.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum ServiceName
	{
		Access,
		Email,
		UBI,
		Domain,
		Web_Hosting,
		Mailing_list,
		Wireless
	}
}
