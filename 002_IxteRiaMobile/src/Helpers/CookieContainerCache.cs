/*
 * Holds a single CookieContainer in memory behind ICookieContainerCache. SetCookieContainer
 * replaces the held instance, and GetCookieContainer returns it, or null until the first set.
 * Nothing is persisted.
 */
using System.Net;
using Newtonsoft.Json;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.MADManagers.Managers.Settings;
using IxteRia.Mobile.Models.MADModels;
using Xamarin.Forms;

namespace IxteRia.Mobile.Helpers
{
    public class CookieContainerCache : ICookieContainerCache
    {
        CookieContainer CookieContainer { get; set; }

        public void SetCookieContainer(CookieContainer cookieContainer)
        {
            CookieContainer = cookieContainer;
        }

        public CookieContainer GetCookieContainer()
        {
            return CookieContainer;
        }
    }
}
