/*
 * Stores one CookieContainer and hands it back through paired set/get methods.
 */
using System.Net;

namespace IxteRia.Mobile.Helpers
{
    public interface ICookieContainerCache
    {
        void SetCookieContainer(CookieContainer cookieContainer);

        CookieContainer GetCookieContainer();
    }
}
