/*
 * Groups a login outcome: a CookieContainer for session cookies, a success flag and a return URL.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class LoginResponse
    {

        public CookieContainer CookieContainer { get; set; }

        public bool LoginSuccess { get; set; }

        public string ReturnURL { get; set; }

    }
}
