/*
 * Pairs a profile with a CookieContainer so that both can be passed around together.
 */
using System.Net;

namespace IxteRia.Mobile.Models.MADModels
{
    public class MyProfileWithCookieContainer
    {
        public MyProfile MyProfile { get; set; }

        public CookieContainer CookieContainer { get; set; }
    }
}
