/*
 * Contract that builds a native HttpMessageHandler or HttpClient around a supplied
 * CookieContainer, and gives the client a timeout.
 */
using System.Net;
using System.Net.Http;

namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
	public interface IModernHttpClient
	{
        HttpMessageHandler GetNativeHandler(CookieContainer cookieContainer);

        HttpClient GetNativeClient(CookieContainer cookieContainer, double timeout);
    }
}
