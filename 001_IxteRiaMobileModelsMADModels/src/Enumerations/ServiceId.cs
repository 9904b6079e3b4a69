/*
 * Eight service identifier kinds numbered 0 to 7, with AccessUserName first.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum ServiceId
	{
		AccessUserName,
		EmailLogin,
		UBIAcessUserName,
		PrimaryEmailLogin,
		WebHostingLogin,
		MailingListName,
		DropBoxLogin,
		EmailDomainLogin
	}
}
