/*
 * Sends the app's HTTP requests and turns their JSON replies into typed results, and keeps an
 * ONNET gateway session alive around them. Protected calls first get an access token:
 * GetAccessTokenAsync reads a request context from a probe post, sends it with the stored user
 * token through GetTokenAsync, and GetAsync or PostAsync put the token in an Authorization header.
 * PostAsync and the ONNET GET helpers send the static JSESSIONID as a cookie and read a result
 * code from every reply. When that code or a redirect shows the session is gone, they call
 * CheckAndCreateONNETSessionAsync and call themselves again. All of these paths and all instances
 * share the static ONNET_RETRY_ATTEMPT counter, and CheckAndCreateONNETSessionAsync saves and
 * restores it around its own nested posts.
 */
using DeviceInfo = Xamarin.Essentials.DeviceInfo;
using Acr.UserDialogs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using IxteRia.Mobile.Exceptions;
using IxteRia.Mobile.Models.Http;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using IxteRia.Mobile.Services;
using IxteRia.Mobile.Services.Json;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Net;
using IxteRia.Mobile.Models.MADModels.Responses;
using Converter = IxteRia.Mobile.Models.JsonSerializer.Converter;
using static IxteRia.Mobile.Services.Base.BaseService;
using System.Text.RegularExpressions;
using String = System.String;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Models.MADModels;
using Polly;

namespace IxteRia.Mobile.Services.Http
{
    /// <summary>
    /// Implements IHttpService with one cookie-holding handler per instance, plus static session
    /// state that every instance shares.
    /// </summary>
    public class HttpService : IHttpService
    {
        /// <summary>
        /// Per-request timeout for clients made by NewHttpClient; when it expires, the call
        /// surfaces as a TaskCanceledException, which the public methods turn into a
        /// TimeoutException.
        /// </summary>
        private const int TIMEOUT_SECONDS = 30;
        // Number of times to retry on ONNET
        private const int ONNET_RETRY_COUNT = 3;
        /// <summary>
        /// Deserializes typed payloads with Converter.Settings; the result-code envelope is read
        /// with JsonConvert directly.
        /// </summary>
        private readonly IJsonService _jsonService;
        /// <summary>
        /// Shared by every client from NewHttpClient and never disposed with them, so cookies and
        /// connections outlive each call.
        /// </summary>
        private readonly HttpClientHandler _handler;
        /// <summary>
        /// Cookie store behind _handler; after a create-session post, PostAsync reads JSESSIONID
        /// from it for that URL.
        /// </summary>
        private readonly CookieContainer cookies;
        /// <summary>
        /// Session id copied out of the create-session reply and sent by hand as a Cookie header.
        /// Being static, it is shared by every instance and concurrent call.
        /// </summary>
        public static string JSESSIONID = "";
        /// <summary>
        /// Process-wide count of session re-creations made by the retry paths. Success paths in
        /// PostAsync and getUserONNETInfo reset it to 0, and CheckAndCreateONNETSessionAsync
        /// restores it after its nested posts.
        /// </summary>
        public static int ONNET_RETRY_ATTEMPT = 0;

        /// <summary>
        /// Token endpoint, built once per instance from OAM_VIRTUAL_HOST, which comes from the
        /// statically imported BaseService.
        /// </summary>
        private string GET_ACCESS_TOKEN = OAM_VIRTUAL_HOST + "/oic_rest/rest/mobileoamauthentication/access";
        /// <summary>
        /// Session-check endpoint; PostAsync sends no JSESSIONID cookie to this URL.
        /// </summary>
        protected static string CHECK_ONNET_SESSION = "http://gateway.example/onnet/public/api/checkOnnet";

        /// <summary>
        /// Only sets up fields; no request is made until a method is called.
        /// </summary>
        public HttpService(IJsonService jsonService)
        {
            // The container is kept in a field as well as on the handler, so PostAsync can read
            // cookies that responses set through the handler.
            cookies = new CookieContainer();
            _handler = new HttpClientHandler
            {
                CookieContainer = cookies
            };
            _jsonService = jsonService;
        }

        /// <summary>
        /// Each call gets a client of its own on the shared handler (cookies and connections), so the
        /// headers one call sets never reach a call that runs at the same time.
        /// </summary>
        private HttpClient NewHttpClient() => new HttpClient(_handler, false) { Timeout = TimeSpan.FromSeconds(TIMEOUT_SECONDS) };

        /// <summary>
        /// The catch also traps the NotConnectedException thrown inside, so callers always get the
        /// parameterless NotConnectedException: both when access is not Internet and when the
        /// connectivity query itself throws.
        /// </summary>
        protected void CheckThrowNotConnectedException()
        {
            try
            {
                if (Xamarin.Essentials.Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    throw new NotConnectedException("Failed to connect at JsonRest Service");
                }
            }
            catch
            {
                throw new NotConnectedException();
            }
        }

        /// <summary>
        /// Returns an access token for applicationResource, or an empty string when no user is
        /// logged in or the exchange fails. Only UnauthorizedException reaches the caller, and
        /// GetAsync and PostAsync turn it into NotLoggedInException.
        /// </summary>
        private async Task<string> GetAccessTokenAsync(string applicationResource)
        {
            try
            {
                var clientRegistrationHandle = AppSettings.ClientRegistrationHandle;
                var userToken = AppSettings.UserToken;
                // The context probe runs before the login check below, so it is sent even when the
                // method then returns an empty string.
                var applicationContext = await GetApplicationContextAsync(applicationResource);

                // The client registration handle goes in as a quoted cred value of the
                // authorization header.
                var headerValues = new Dictionary<string, string>
                {
                    {"X-Idaas-Rest-Authorization", $"UIDPASSWORD cred=\"{clientRegistrationHandle}\""},
                    {"X-IDAAS-SERVICEDOMAIN", "MobileServiceDomain"}
                };

                // If either stored credential is missing, the method returns an empty token, and
                // callers then send the request without an Authorization header.
                if (string.IsNullOrEmpty(clientRegistrationHandle) || string.IsNullOrEmpty(userToken))
                {
                    //do not do if user is not loggedin
                    return "";
                }

                // Supplies the OS type and version written into the deviceProfile part of the
                // body.
                var deviceInfoService = DependencyService.Resolve<IDeviceInfoService>();
                // The JSON body is built by interpolation, so a value holding a quote or backslash
                // changes the JSON structure; the context, the resource URL and the user token are
                // inserted as they are.
                var parameters = $"{{\"X-Idaas-Rest-Application-Context\":\"{applicationContext}\",\"X-Idaas-Rest-Application-Resource\":\"{applicationResource}\",\"X-Idaas-Rest-New-Token-Type-To-Create\":\"ACCESSTOKEN\",\"X-Idaas-Rest-Subject-Type\":\"TOKEN\",\"X-Idaas-Rest-Subject-Value\":\"{userToken}\",\"deviceProfile\":{{\"oracle:idm:claims:client:sdkversion\":\"11.1.2.0.0\",\"oracle:idm:claims:client:ostype\":\"{deviceInfoService.OperatingSystem}\",\"oracle:idm:claims:client:osversion\":\"{deviceInfoService.OperatingSystemVersion}\",\"hardwareIds\":{{}}}},\"clientId\":\"Prirodex\"}}";

                // A 401 whose body names the bad-credentials code raises UnauthorizedException
                // here, and that exception is passed on by the catch below.
                var tokenResponse = await GetTokenAsync<GetAccessTokenResponse>(GET_ACCESS_TOKEN, parameters, headerValues).ConfigureAwait(false);


                // A body that deserializes to null makes this line throw, and the general catch
                // then yields an empty token.
                return tokenResponse.AccessToken;

            }
            catch (UnauthorizedException ex)
            {
                throw ex;
            }
            catch (Exception exception)
            {
                // Any failure other than UnauthorizedException, including network errors and bad
                // JSON, counts as "no token".
                return "";
            }
        }

        /// <summary>
        /// Posts an empty JSON body to url and takes the request-ctx value out of the
        /// WWW-Authenticate response header. Returns an empty string when the header is absent, the
        /// header has no value, or anything throws.
        /// </summary>
        private async Task<string> GetApplicationContextAsync(string url)
        {
            var headerValues = new Dictionary<string, string>
            {
                { "user-agent", "OIC-Agent" }
            };
            // The only header this client carries is the fixed user-agent set just below.
            var httpClient = NewHttpClient();
            SetHeaderValues(httpClient, headerValues);

            var content = new StringContent("", Encoding.UTF8, "application/json");

            try
            {
                // Only the response headers are used; the status code and body are ignored.
                var headers = (await httpClient.PostAsync(url, content).ConfigureAwait(false)).Headers;
                // Header names are compared after lower-casing, so the match does not depend on
                // letter case.
                if (headers.Any(x => x.Key.ToLower() == "www-authenticate"))
                {
                    var context = headers.FirstOrDefault(x => x.Key.ToLower() == "www-authenticate").Value?.FirstOrDefault();
                    if (context != null)
                    {
                        // Skips past "request-ctx=" and one more character, and the Substring
                        // below drops the last character, which strips one quote at each end.
                        // Example: for OAM request-ctx="abc" the marker is at 4, so from = 4 + 12
                        // + 1 = 17. The length is 21 - 1 - 17 = 3, which gives abc.
                        var from = context.IndexOf("request-ctx=", StringComparison.Ordinal) + "request-ctx=".Length + 1;
                        // If the marker is missing, IndexOf gives -1 and from becomes 12, so the
                        // result is an unrelated slice, or an exception that the catch turns into
                        // an empty string.
                        return context.Substring(from, context.Length - 1 - from);
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                return "";
            }
            // Reached when the header is present but has no first value.
            return string.Empty;
        }

        /// <summary>
        /// Runs action and retries it only on HttpRequestException or TaskCanceledException. The
        /// wait before retry n is 2n seconds, so the default of 3 retries waits 2, 4 and 6 seconds,
        /// with up to four attempts in all. A returned unsuccessful HttpResponse is not retried,
        /// and any other exception propagates at once.
        /// </summary>
        private async Task<HttpResponse<T>> ExecuteWithRetryAsync<T>(Func<Task<HttpResponse<T>>> action, int numberOfTimesToRetry = 3)
        {
            return await Policy
              .Handle<HttpRequestException>(ex =>
              {
                  // Every HttpRequestException qualifies; no status or message is checked.
                  return true;
              })
              .Or<TaskCanceledException>()
              .WaitAndRetryAsync(numberOfTimesToRetry, retryCount => TimeSpan.FromSeconds(retryCount * 2))
              .ExecuteAsync(async () =>
              {
                  return await action();
              });
        }

        /// <summary>
        /// Posts parameters as a JSON body and deserializes the reply as T, whatever the status
        /// code, except that two known 401 bodies become exceptions.
        /// </summary>
        public async Task<T> GetTokenAsync<T>(string url, string parameters, Dictionary<string, string> headerValues)
        {
            var httpClient = NewHttpClient();
            // With null headerValues the client keeps no default headers beyond the timeout.
            if (headerValues != null) SetHeaderValues(httpClient, headerValues);

            var content = new StringContent(parameters, Encoding.UTF8, "application/json");

            try
            {
                var response = await httpClient.PostAsync(url, content).ConfigureAwait(false);
                // Turns the status enum into an integer so it can be compared with 401 below.
                int ResponseCode = response.StatusCode.GetHashCode();
                var uri = new Uri(url);
                // Copies the first Set-Cookie of the reply into the cached container from
                // ICookieContainerCache, separate from this instance's handler container.
                AddResponseCookies(response.Headers, uri);
                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(true);
           
                // A 401 whose body holds neither code falls through and is deserialized like any
                // other reply.
                if (ResponseCode == 401)
                {
                    if (responseString.Contains("IDAAS-21029"))
                    {
                        throw new UnauthorizedException("The username or password you have entered is incorrect. Please try again.");
                    }
                    else if (responseString.Contains("IDAAS-21039"))
                    {
                        throw new AccountLockedException();
                    }
                }

                return await Task.Run(() => JsonConvert.DeserializeObject<T>(responseString)).ConfigureAwait(false);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// GET request returning HttpResponse&lt;T&gt;: Success with the deserialized body on a 2xx
        /// status, otherwise Success false with the raw body as ErrorMessage. The attemptNumber
        /// parameter is not read here.
        /// </summary>
        public async Task<HttpResponse<T>> GetAsync<T>(string url, bool protectedResource, Dictionary<string, object> parameters = null, Dictionary<string, string> customHeaders = null, int attemptNumber = 0)
        {
            try
            {
                // The client is created before the connectivity check, so an offline call still
                // allocates one.
                var httpClient = NewHttpClient();
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    // Offline state is reported as ConnectivityException; the general catch
                    // rethrows it unchanged.
                    throw new ConnectivityException();
                }

                //Check if request needs token and request access accordingly
                if (protectedResource)
                {
                    string token;
                    try
                    {
                        // The token is requested for the URL without the query parameters that are
                        // added further down.
                        token = await GetAccessTokenAsync(url);
                    }
                    catch (UnauthorizedException)
                    {
                        throw new NotLoggedInException();
                    }


                    // Only a non-empty dictionary takes this branch; an empty one is handled like
                    // null by the else branch.
                    if (customHeaders != null && customHeaders.Any())
                    {
                        if (!string.IsNullOrEmpty(token))
                        {
                            // Dictionary.Add throws ArgumentException if the caller's dictionary
                            // already has either key. It also changes the caller's dictionary, so
                            // reusing it on a later call fails at this line.
                            customHeaders.Add("user-agent", "OIC-Agent");
                            customHeaders.Add("Authorization", "OAM-Auth " + token);
                        }

                        // SetHeaderValues below clears these and adds the same entries again, so
                        // the final headers are the dictionary's entries.
                        foreach (var header in customHeaders)
                        {
                            httpClient.DefaultRequestHeaders.Add(header.Key, header.Value);
                        }
                    }
                    else
                    {
                        // Without a token and without caller headers, customHeaders stays null and
                        // the request goes out without authorization.
                        if (!string.IsNullOrEmpty(token))
                        {
                            customHeaders = new Dictionary<string, string>
                            {
                                {"User-Agent", "OIC-Agent" },
                                {"Authorization", "OAM-Auth " + token }
                            };
                        }
                    }
                }

                // Also applies to unprotected calls, so caller headers are sent even when no token
                // is requested.
                if (customHeaders != null)
                {
                    SetHeaderValues(httpClient, customHeaders);
                }

                if (parameters != null && parameters.Count > 0)
                {
                    // Appends the parameters as escaped query pairs; see AddUrlParams for the ?
                    // versus & choice.
                    url = AddUrlParams(url, parameters);
                }

                // Each retry reuses the same client and final URL, so headers and parameters are
                // identical on every attempt.
                return await ExecuteWithRetryAsync(async () =>
                 {
                     var response = await httpClient.GetAsync(url).ConfigureAwait(false);

                     if (response.IsSuccessStatusCode)
                     {
                         var resultString = await response.Content.ReadAsStringAsync();
                         return new HttpResponse<T>()
                         {
                             ErrorMessage = string.Empty,
                             Response = _jsonService.Deserialize<T>(resultString, Converter.Settings),
                             Success = true
                         };
                     }
                     else
                     {
                         var httpResponse = new HttpResponse<T>()
                         {
                             ErrorMessage = await response.Content.ReadAsStringAsync().ConfigureAwait(false),
                             Response = default(T),
                             Success = false
                         };

                         return httpResponse;
                     }
                 });


            }
            catch (TaskCanceledException ex)
            {
                // Cancellation whose token reports no request is treated as the client timeout and
                // rewrapped; any other cancellation is rethrown as is.
                if (!ex.CancellationToken.IsCancellationRequested)
                {
                    throw new TimeoutException("The connection timed out; please check your internet connection and try again.", ex);
                }
                throw;
            }
            catch (Newtonsoft.Json.JsonException jex)
            {
                throw;
            }
            catch (Exception exx)
            {
                throw;
            }
        }

        /// <summary>
        /// Form-encoded POST to the ONNET gateway that reads a result envelope from every reply
        /// and, depending on its codes, returns success, re-creates the session and calls itself
        /// again, or throws. attemptNumber counts re-creations done for this URL, and viewName is
        /// sent as CallingViewName.
        /// </summary>
        public async Task<HttpResponse<T>> PostAsync<T>(string url, bool protectedResource, Dictionary<string, object> postData = null, Dictionary<string, string> customHeaders = null, int attemptNumber = 0, string viewName="unknown") where T : new()
        {
            try
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    throw new ConnectivityException();
                }                

                // The client is created after the connectivity check, unlike in GetAsync.
                var httpClient = NewHttpClient();

                //Check if request needs token and request access accordingly
                if (protectedResource)
                {
                    
                    string token;
                    try
                    {
                        token = await GetAccessTokenAsync(url);
                    }
                    catch (UnauthorizedException)
                    {
                        throw new NotLoggedInException();
                    }

                    // Unlike GetAsync, the indexer is used here, so existing user-agent or
                    // Authorization entries are replaced rather than causing an error.
                    if (customHeaders != null)
                    {
                        if (!string.IsNullOrEmpty(token))
                        {
                            customHeaders["user-agent"] = "OIC-Agent";
                            customHeaders["Authorization"] = "OAM-Auth " + token;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(token))
                        {
                            customHeaders = new Dictionary<string, string>
                            {
                                {"user-agent", "OIC-Agent" },
                                {"Authorization", "OAM-Auth " + token }
                            };
                        }
                    }
                }

                // This must run before the fixed headers below, because SetHeaderValues clears all
                // default headers first.
                if (customHeaders != null)
                {
                    SetHeaderValues(httpClient, customHeaders);
                }
                httpClient.DefaultRequestHeaders.Add("ADRUM", "isAjax:true");
                httpClient.DefaultRequestHeaders.Add("ADRUM_1", "isMobile:true");
                httpClient.DefaultRequestHeaders.Add("TKG-API-Client", "PrepaidAPP");
                // The two session-setup calls go out without the JSESSIONID cookie; every other
                // URL gets the current static value, which is "JSESSIONID=" with nothing after it
                // before any session exists.
                if (!url.Equals("https://secure-gateway.example/onnet/public/api/createOnnetSession") && !url.Equals(CHECK_ONNET_SESSION))
                {
                    httpClient.DefaultRequestHeaders.Add("Cookie", "JSESSIONID=" + JSESSIONID );
                }
                List<KeyValuePair<string, string>> paramList = new List<KeyValuePair<string, string>>();
                // Every value is sent as its ToString, and null values become empty strings so the
                // form never holds a null.
                if (postData != null)
                {
                    foreach (var req in postData)
                    {
                        paramList.Add(new KeyValuePair<string, string>(req.Key, req.Value == null ? "" : req.Value.ToString()));
                    }
                }

                // Appends device, app-version and calling-view fields to the form body, so every
                // post carries them after the caller's fields.
                AddDebugHeaders(paramList, viewName);

                var content = new FormUrlEncodedContent(paramList.ToArray());

                var response = await httpClient.PostAsync(url, content).ConfigureAwait(false);
                // Only an exact match with this literal create-session address copies JSESSIONID
                // from the handler's cookie container into the static field. A create-session URL
                // built from another host does not match.
                if (url.Equals("https://secure-gateway.example/onnet/public/api/createOnnetSession"))
                {
                    var uri = new Uri(url);
                    foreach (Cookie cookie in cookies.GetCookies(uri))
                    {
                        Console.WriteLine(cookie.Name);
                        if (cookie.Name == "JSESSIONID")
                        {
                            JSESSIONID = cookie.Value;
                        }
                    }
                    Console.ReadLine();
                }
                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(true);
               
                // Reads only the common envelope (result code, message code, friendly message),
                // ignoring null members; the full body is deserialized as T only in the success
                // branches.
                var result = await Task.Run(() => JsonConvert.DeserializeObject<BaseResponseEmptyPayload>(responseString, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore })).ConfigureAwait(false);
                
                // The session counts as lost when the message code contains one of three codes
                // (compared in lower case) or the final request URI is the logged-out page. A null
                // result or a null ResultMessageCode throws here and is handled by the last catch.
                if (result.ResultMessageCode.ToLower().Contains("api-cta-007") || result.ResultMessageCode.ToLower().Contains("api-lo-001") || result.ResultMessageCode.ToLower().Contains("api-gfr-003") || response.RequestMessage.RequestUri.AbsoluteUri.Equals("http://secure-gateway.example/onnet/public/api/loggedOut?version=1"))
                {
                    // Starting from attemptNumber 0, the session is re-created and the post
                    // repeated with 1, 2 and 3. At 3 the method throws, so there are at most four
                    // posts.
                    if (attemptNumber < ONNET_RETRY_COUNT)
                    {
                        await CheckAndCreateONNETSessionAsync(viewName);
                        ONNET_RETRY_ATTEMPT += 1;
                        // The recursive call reuses customHeaders, which may already hold the
                        // user-agent and Authorization entries added above; the indexer simply
                        // overwrites them.
                        return await PostAsync<T>(url, protectedResource, postData, customHeaders, attemptNumber + 1, viewName);
                    }
                    else
                    {
                        // This exception type is excluded by the general catch filter, so it
                        // reaches the caller without another retry.
                        throw new ONNETSessionLostException("Unable to connect to Prirodex network. Please try again later.");
                    }
                }
                else if ((result.ResultCode != -1 && result.ResultCode != 1) || url.Equals("https://secure-gateway.example/onnet/public/api/setMsisdnNonSecure") || url.Equals("https://secure-gateway.example/onnet/public/api/getEmergencyTopUpEligibility"))
                {
                    var unescapedResponse = responseString.Replace("\\u0027", "'");
                    ONNET_RETRY_ATTEMPT = 0;
                    return new HttpResponse<T>()
                    {
                        ErrorMessage = string.Empty,
                        Response = _jsonService.Deserialize<T>(unescapedResponse, Converter.Settings),
                        Success = true
                    };
                }
                else if(result.ResultMessageCode.Equals("api-pwsrr-015") || result.ResultMessageCode.Equals("api-pwsrr-002"))
                {
                    var unescapedResponse = responseString.Replace("\\u0027", "'");
                    ONNET_RETRY_ATTEMPT = 0;
                    return new HttpResponse<T>()
                    {
                        ErrorMessage = result.FriendlyCustomerMessage,
                        Response = _jsonService.Deserialize<T>(unescapedResponse, Converter.Settings),
                        Success = true
                    };
                }
                else
                {
                    var friendlyMessage = result.FriendlyCustomerMessage;
                    // Falls back to Constants.FRIENDLY_ERROR_MESSAGE when the gateway sends no
                    // friendly message.
                    friendlyMessage = string.IsNullOrEmpty(friendlyMessage) ? Constants.FRIENDLY_ERROR_MESSAGE : result.FriendlyCustomerMessage;
                    
                    // Carries ResultCode as ErrorCode; the general catch filter excludes this
                    // type, so it is not retried.
                    throw new ExceptionWithPrirodexResponseCodes(friendlyMessage)
                    {
                        ErrorCode = result.ResultCode
                    };
                }
            }
            catch (TaskCanceledException ex)
            {
                // Clears the shared counter so a timeout does not shorten the retry budget of
                // later calls.
                ONNET_RETRY_ATTEMPT = 0;
                if (!ex.CancellationToken.IsCancellationRequested)
                {
                    throw new TimeoutException("The connection timed out; please check your internet connection and try again.", ex);
                }
                throw;
            }
            catch (Newtonsoft.Json.JsonException jex)
            {
                // Uses the shared counter rather than attemptNumber, and passes the counter on as
                // the next attemptNumber, so the two counts match after this path.
                if (ONNET_RETRY_ATTEMPT < ONNET_RETRY_COUNT)
                {
                    await CheckAndCreateONNETSessionAsync(viewName);
                    ONNET_RETRY_ATTEMPT += 1;
                    return await PostAsync<T>(url, protectedResource, postData, customHeaders, ONNET_RETRY_ATTEMPT, viewName);
                }
                else
                {
                    // Shows an alert with an empty message before giving up, then resets the
                    // counter and throws a new JsonException without the original as inner
                    // exception.
                    await UserDialogs.Instance.AlertAsync("", null, null);
                    ONNET_RETRY_ATTEMPT = 0;
                    throw new Newtonsoft.Json.JsonException();
                }
            }
            catch (Exception exx) when (!(exx is ExceptionWithPrirodexResponseCodes) && !(exx is ONNETSessionLostException))
            {
                // The counter grows before the check. A retry needs both this call's attemptNumber
                // below 3 and the shared counter at most 3, so failures elsewhere can use up the
                // budget of this call.
                ONNET_RETRY_ATTEMPT += 1;
                if (attemptNumber < ONNET_RETRY_COUNT && ONNET_RETRY_ATTEMPT <= ONNET_RETRY_COUNT)
                {
                    await CheckAndCreateONNETSessionAsync(viewName);
                    return await PostAsync<T>(url, protectedResource, postData, customHeaders, attemptNumber + 1, viewName);
                }

                throw;
            }
        }

        /// <summary>
        /// Built on each read, so it picks up the ONNET_PUBLIC_HTTPS value that
        /// CheckONNETSessionAsync may have just rebuilt.
        /// </summary>
        protected string CREATE_ONNET_SESSION
        {
            get
            {
                return ONNET_PUBLIC_HTTPS + "createOnnetSession";
            }
        }

        /// <summary>
        /// Checks the gateway session, then creates one with the returned token, and fills in the
        /// MSISDN. Both steps go through PostAsync, whose success path resets ONNET_RETRY_ATTEMPT.
        /// The saved value is put back after each step, so the caller's retry count survives: a
        /// counter of 2 is reset to 0 by the check post and restored to 2.
        /// </summary>
        private async Task<ONNETSession> CheckAndCreateONNETSessionAsync(string viewName)
        {
            var attempt = ONNET_RETRY_ATTEMPT;
            // Nested PostAsync calls start at attemptNumber 0 and may run their own re-creation
            // retries inside this one.
            var onnetSession = await CheckONNETSessionAsync(viewName);
            ONNET_RETRY_ATTEMPT = attempt;
            onnetSession.MSISDN = await CreateONNETSessionAsync(onnetSession.SessionToken, viewName);
            ONNET_RETRY_ATTEMPT = attempt;

            return onnetSession;
        }

        /// <summary>
        /// Posts an empty form (device fields only, no session cookie) to the check endpoint and
        /// returns the session token and security levels from the payload.
        /// </summary>
        private async Task<ONNETSession> CheckONNETSessionAsync(string viewName)
        {
            var postData = new Dictionary<string, object>();

            var result = await PostAsync<CheckONNETSessionResponse>(CHECK_ONNET_SESSION, false, postData, null, 0, viewName).ConfigureAwait(false);
            // When the reply names the expected secure host, the shared BaseService base,
            // protected and public URLs are rebuilt from it, and later calls use the new values.
            if (result.Response.Payload.SecureHost == ONNET_SECURE_HOST)
            {
                ONNET_BASE_HTTPS_URL = "https://" + result.Response.Payload.SecureHost;
                ONNET_PROTECTED_HTTPS = ONNET_BASE_HTTPS_URL + "/onnet/protected/api/";
                ONNET_PUBLIC_HTTPS = ONNET_BASE_HTTPS_URL + "/onnet/public/api/";
            }

            // A reply with a null Response or Payload throws here; PostAsync has already handled
            // the envelope by then.
            return new ONNETSession
            {
                FriendlySecurityLevel = result.Response.Payload.FriendlySecurityLevel,
                SecurityLevel = result.Response.Payload.SecurityLevel,
                SessionToken = result.Response.Payload.SessionToken,
            };
        }

        /// <summary>
        /// Posts the session token as sid and returns the MSISDN from the reply, or null when the
        /// response or payload is null.
        /// </summary>
        private async Task<string> CreateONNETSessionAsync(string sessionToken, string viewName)
        {
            var postData = new Dictionary<string, object>();
            postData.Add("sid", sessionToken);

            var result = await PostAsync<CreateONNETSessionResponse>(CREATE_ONNET_SESSION, false, postData, null, 0, viewName).ConfigureAwait(false);

            return result?.Response.Payload?.MSISDN;
        }

        /// <summary>
        /// Gets subscription details with a GET that carries JSESSIONID and device headers, and
        /// retries through session re-creation as PostAsync does. Only the shared counter limits
        /// retries. A successful return does not reset it.
        /// </summary>
        public async Task<SubscriptionDetailsResponse> getSubscriberONNET(string msisdn)
        {
            try
            {

                var restPayload = new SubscriptionDetailsResponse();


                // With UseCookies off, the handler leaves the Cookie header to the request, so the
                // manual JSESSIONID header set below is what is sent.
                var redirectedHttpClientHandler = new HttpClientHandler { UseCookies = false};
            
                using (var httpClient = new HttpClient(redirectedHttpClientHandler))
                {

                    // The msisdn is added to the query without escaping.
                    Uri uriONNETSecure = new Uri("https://secure-gateway.example/onnet/public/api/getSubscriptionDetails?msisdn=" + msisdn);

                    httpClient.BaseAddress = uriONNETSecure;
                    httpClient.DefaultRequestHeaders.Add("Cookie", "JSESSIONID=" + JSESSIONID);
                    AddHeadersToDynamicService(httpClient, "Dashboard");

                    // Blocks on the request instead of awaiting it; a failure here comes out
                    // wrapped and is handled by the general catch.
                    var response = httpClient.GetAsync(uriONNETSecure).Result;

                    var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(true);
                
                    restPayload = await Task.Run(() => JsonConvert.DeserializeObject<SubscriptionDetailsResponse>(responseString, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore })).ConfigureAwait(false);
                
                    
                    // Same session-lost test as in PostAsync: three message codes or a redirect to
                    // the logged-out page.
                    if (restPayload.ResultMessageCode.ToLower().Contains("api-cta-007") || restPayload.ResultMessageCode.ToLower().Contains("api-lo-001") || restPayload.ResultMessageCode.ToLower().Contains("api-gfr-003") || response.RequestMessage.RequestUri.AbsoluteUri.Equals("http://secure-gateway.example/onnet/public/api/loggedOut?version=1"))
                    {
                        if (ONNET_RETRY_ATTEMPT < ONNET_RETRY_COUNT)
                        {
                            await CheckAndCreateONNETSessionAsync("Dashboard");
                            ONNET_RETRY_ATTEMPT += 1;
                            return await getSubscriberONNET(msisdn);
                        }
                        else
                        {
                            // Resets the counter before giving up, so the next call starts with a
                            // full retry budget.
                            ONNET_RETRY_ATTEMPT = 0;
                            throw new ONNETSessionLostException("Unable to connect to Prirodex network. Please try again later.");

                        }
                    }
                }
                return restPayload;
            }
            catch (TaskCanceledException ex)
            {
                ONNET_RETRY_ATTEMPT = 0;
                if (!ex.CancellationToken.IsCancellationRequested)
                {
                    throw new TimeoutException("The connection timed out; please check your internet connection and try again.", ex);
                }
                throw;
            }
            catch (Newtonsoft.Json.JsonException jex)
            {
                if (ONNET_RETRY_ATTEMPT < ONNET_RETRY_COUNT)
                {
                    await CheckAndCreateONNETSessionAsync("Dashboard");
                    ONNET_RETRY_ATTEMPT += 1;
                    return await getSubscriberONNET(msisdn);
                }
                else
                {
                    // After three retries, throws a fresh JsonException without resetting the
                    // counter.
                    throw new Newtonsoft.Json.JsonException();
                }
            }
            catch (Exception exx) when (!(exx is ONNETSessionLostException))
            {
                // Catches any other failure, including a null ResultMessageCode, and retries the
                // whole call while the shared counter is below 3.
                if (ONNET_RETRY_ATTEMPT < ONNET_RETRY_COUNT)
                {
                    await CheckAndCreateONNETSessionAsync("Dashboard");
                    ONNET_RETRY_ATTEMPT += 1;
                    return await getSubscriberONNET(msisdn);
                }

                throw;
            }
            
        }

        /// <summary>
        /// Balance lookup with the same cookie, header, session-lost and retry handling as
        /// getSubscriberONNET, deserialized as GetBalanceResponse.
        /// </summary>
        public async Task<GetBalanceResponse> getBalanceONNET(string msisdn)
        {
            try
            {
                var restPayload = new GetBalanceResponse();


                // Cookie handling is off for the same reason as in getSubscriberONNET: the
                // JSESSIONID header is set by hand.
                var redirectedHttpClientHandler = new HttpClientHandler() {  UseCookies = false};
                using (var httpClient = new HttpClient(redirectedHttpClientHandler))
                {
                    var uriONNETSecure = new Uri("https://secure-gateway.example/onnet/public/api/getBalance?msisdn=" + msisdn);

                    httpClient.BaseAddress = uriONNETSecure;
                    httpClient.DefaultRequestHeaders.Add("Cookie", "JSESSIONID=" + JSESSIONID);
                    AddHeadersToDynamicService(httpClient, "Dashboard");
                    var response = httpClient.GetAsync(uriONNETSecure).Result;
                    var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(true);
                   
                    restPayload = await Task.Run(() => JsonConvert.DeserializeObject<GetBalanceResponse>(responseString, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore })).ConfigureAwait(false);
                
                    // The same three message codes and the logged-out redirect trigger session
                    // re-creation here.
                    if (restPayload.ResultMessageCode.ToLower().Contains("api-cta-007") || restPayload.ResultMessageCode.ToLower().Contains("api-lo-001") || restPayload.ResultMessageCode.ToLower().Contains("api-gfr-003") || response.RequestMessage.RequestUri.AbsoluteUri.Equals("http://secure-gateway.example/onnet/public/api/loggedOut?version=1"))
                    {
                        if (ONNET_RETRY_ATTEMPT < ONNET_RETRY_COUNT)
                        {
                            await CheckAndCreateONNETSessionAsync("Dashboard");
                            ONNET_RETRY_ATTEMPT += 1;
                            return await getBalanceONNET(msisdn);
                        }
                        else
                        {
                            ONNET_RETRY_ATTEMPT = 0;
                            throw new ONNETSessionLostException("Unable to connect to Prirodex network. Please try again later.");

                        }
                    }
                }
                return restPayload;
            }
            catch (TaskCanceledException ex)
            {
                // A timeout clears the shared counter before it is rethrown or rewrapped.
                ONNET_RETRY_ATTEMPT = 0;
                if (!ex.CancellationToken.IsCancellationRequested)
                {
                    throw new TimeoutException("The connection timed out; please check your internet connection and try again.", ex);
                }
                throw;
            }
            catch (Newtonsoft.Json.JsonException jex)
            {
                if (ONNET_RETRY_ATTEMPT < ONNET_RETRY_COUNT)
                {
                    await CheckAndCreateONNETSessionAsync("Dashboard");
                    ONNET_RETRY_ATTEMPT += 1;
                    return await getBalanceONNET(msisdn);
                }
                else
                {
                    throw new Newtonsoft.Json.JsonException();
                }
            }
            catch (Exception exx) when (!(exx is ONNETSessionLostException))
            {
                // Other failures are retried through session re-creation until the shared counter
                // reaches 3, then rethrown.
                if (ONNET_RETRY_ATTEMPT < ONNET_RETRY_COUNT)
                {
                    await CheckAndCreateONNETSessionAsync("Dashboard");
                    ONNET_RETRY_ATTEMPT += 1;
                    return await getBalanceONNET(msisdn);
                }

                throw;
            }
        }

        /// <summary>
        /// Free-resources lookup with the same flow as getBalanceONNET, deserialized as
        /// GetFreeResourcesResponse.
        /// </summary>
        public async Task<GetFreeResourcesResponse> getFreeResourcesONNET(string msisdn)
        {
            try
            {
                var restPayload = new GetFreeResourcesResponse();


                var redirectedHttpClientHandler = new HttpClientHandler { UseCookies = false};
                
                using (var httpClient = new HttpClient(redirectedHttpClientHandler))
                {
                    var uriONNETSecure = new Uri("https://secure-gateway.example/onnet/public/api/getFreeResources?msisdn=" + msisdn);

                    httpClient.BaseAddress = uriONNETSecure;
                    httpClient.DefaultRequestHeaders.Add("Cookie", "JSESSIONID=" + JSESSIONID);
                    AddHeadersToDynamicService(httpClient, "Dashboard");
                    // A blocking call as in the other ONNET lookups; the general catch below
                    // handles the wrapped failures.
                    var response = httpClient.GetAsync(uriONNETSecure).Result;
                    var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(true);
                    
                    restPayload = await Task.Run(() => JsonConvert.DeserializeObject<GetFreeResourcesResponse>(responseString, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore })).ConfigureAwait(false);
                    
                    // Session-lost test shared with the other ONNET calls.
                    if (restPayload.ResultMessageCode.ToLower().Contains("api-cta-007") || restPayload.ResultMessageCode.ToLower().Contains("api-lo-001") || restPayload.ResultMessageCode.ToLower().Contains("api-gfr-003") || response.RequestMessage.RequestUri.AbsoluteUri.Equals("http://secure-gateway.example/onnet/public/api/loggedOut?version=1"))
                    {
                        if (ONNET_RETRY_ATTEMPT < ONNET_RETRY_COUNT)
                        {
                            await CheckAndCreateONNETSessionAsync("Dashboard");
                            ONNET_RETRY_ATTEMPT += 1;
                            return await getFreeResourcesONNET(msisdn);
                        }
                        else
                        {
                            ONNET_RETRY_ATTEMPT = 0;
                            throw new ONNETSessionLostException("Unable to connect to Prirodex network. Please try again later.");

                        }
                    }
                }

                return restPayload;
            }
            catch (TaskCanceledException ex)
            {
                // Clears the counter on timeout, as the sibling lookups do.
                ONNET_RETRY_ATTEMPT = 0;
                if (!ex.CancellationToken.IsCancellationRequested)
                {
                    throw new TimeoutException("The connection timed out; please check your internet connection and try again.", ex);
                }
                throw;
            }
            catch (Newtonsoft.Json.JsonException jex)
            {
                if (ONNET_RETRY_ATTEMPT < ONNET_RETRY_COUNT)
                {
                    await CheckAndCreateONNETSessionAsync("Dashboard");
                    ONNET_RETRY_ATTEMPT += 1;
                    return await getFreeResourcesONNET(msisdn);
                }
                else
                {
                    throw new Newtonsoft.Json.JsonException();
                }
            }
            catch (Exception exx) when (!(exx is ONNETSessionLostException))
            {
                // Retries through session re-creation while the shared counter is below 3, then
                // rethrows.
                if (ONNET_RETRY_ATTEMPT < ONNET_RETRY_COUNT)
                {
                    await CheckAndCreateONNETSessionAsync("Dashboard");
                    ONNET_RETRY_ATTEMPT += 1;
                    return await getFreeResourcesONNET(msisdn);
                }

                throw;
            }
        }

        /// <summary>
        /// GET to url with the msisdn as a query parameter, sending only the JSESSIONID cookie and
        /// no device headers. The envelope is handled as in PostAsync, but there is no try/catch,
        /// so every failure other than a lost session goes straight to the caller.
        /// </summary>
        public async Task<HttpResponse<T>> getUserONNETInfo<T>(string url, string msisdn, string viewName) where T : new()
        {
                var redirectedHttpClientHandler = new HttpClientHandler { UseCookies = false};
                
                using (var httpClient = new HttpClient(redirectedHttpClientHandler))
                {
                    // The msisdn is joined to the URL as given, without escaping.
                    var uri = new Uri(url + "?msisdn=" + msisdn);
                    httpClient.BaseAddress = uri;
                    httpClient.DefaultRequestHeaders.Add("Cookie", "JSESSIONID=" + JSESSIONID);
                var response = httpClient.GetAsync(uri).Result;
                    
                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(true);
                
            var result = await Task.Run(() => JsonConvert.DeserializeObject<BaseResponseEmptyPayload>(responseString, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore })).ConfigureAwait(false);
                
                    // Session re-creation is limited only by the shared counter, as in the other
                    // GET helpers.
                    if (result.ResultMessageCode.ToLower().Contains("api-cta-007") || result.ResultMessageCode.ToLower().Contains("api-lo-001") || result.ResultMessageCode.ToLower().Contains("api-gfr-003") || response.RequestMessage.RequestUri.AbsoluteUri.Equals("http://secure-gateway.example/onnet/public/api/loggedOut?version=1"))
                    {
                        if (ONNET_RETRY_ATTEMPT < ONNET_RETRY_COUNT)
                        {
                            await CheckAndCreateONNETSessionAsync(viewName);
                            ONNET_RETRY_ATTEMPT += 1;
                            return await getUserONNETInfo<T>(url, msisdn, viewName);
                        }
                        else
                        {
                            ONNET_RETRY_ATTEMPT = 0;
                            throw new ONNETSessionLostException("Unable to connect to Prirodex network. Please try again later.");

                        }
                    }
                    // Passing the session check resets the counter, whether the result code then
                    // counts as success or not.
                    ONNET_RETRY_ATTEMPT = 0;
                    // ResultCode -1 or 1 is an error here; unlike PostAsync, no message code or
                    // endpoint turns it into a success.
                    if (result.ResultCode != -1 && result.ResultCode != 1)
                    {
                        var unescapedResponse = responseString.Replace("\\u0027", "'");
                        return new HttpResponse<T>()
                        {
                            ErrorMessage = string.Empty,
                            Response = _jsonService.Deserialize<T>(unescapedResponse, Converter.Settings),
                            Success = true
                        };
                    }
                    else
                    {
                        var friendlyMessage = result.FriendlyCustomerMessage;
                        friendlyMessage = string.IsNullOrEmpty(friendlyMessage) ? Constants.FRIENDLY_ERROR_MESSAGE : result.FriendlyCustomerMessage;
                        throw new ExceptionWithPrirodexResponseCodes(friendlyMessage)
                        {
                            ErrorCode = result.ResultCode
                        };
                    }
                }
        }

        
        /// <summary>
        /// Stores the first Set-Cookie of a response in the cached container from
        /// ICookieContainerCache, and creates and registers that container if the cache has none
        /// yet.
        /// </summary>
        private static void AddResponseCookies(HttpResponseHeaders responseHeaders, Uri uri)
        {
            foreach (var header in responseHeaders)
            {
                var headerName = header.Key;
                var values = header.Value;
                // The exact, case-sensitive name is compared, and only the first value of the
                // header is read.
                if (headerName == ("Set-Cookie"))
                {
                    var singleValue = values.GetEnumerator();
                    singleValue.MoveNext();
                    var cookieData = singleValue.Current;
                    // Takes the shortest name before the first '=' and the shortest value up to
                    // the next ';'. Example: "sid=abc; Path=/" gives sid and abc. A cookie with no
                    // ';' does not match and is skipped.
                    var match = Regex.Match(cookieData, @"(.+?)=(.+?);");
                    if (match.Captures.Count > 0)
                    {
                        var cacheCookieContainer = Locator.Instance.Resolve<ICookieContainerCache>();
                        var cookieContainer = cacheCookieContainer.GetCookieContainer();
                        if (cookieContainer == null)
                        {
                            cookieContainer = new CookieContainer();
                            cacheCookieContainer.SetCookieContainer(cookieContainer);
                        }

                        // The cookie is stored with path "/" and the request host as its domain;
                        // attributes from the header are not used.
                        cacheCookieContainer.GetCookieContainer().Add(uri, new Cookie(match.Groups[1].Value, match.Groups[2].Value, "/", uri.Host)); ;
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Appends each parameter as key=value with both parts escaped by Uri.EscapeDataString.
        /// Example: "/x" with a=1 and b=null gives "/x?a=1&amp;b=", and "/x?k=v" with a=1 gives
        /// "/x?k=v&amp;a=1".
        /// </summary>
        private static string AddUrlParams(string baseUrl, Dictionary<string, object> parameters)
        {
            StringBuilder urlToBeUsed = new StringBuilder(baseUrl);

            // True when the URL already has a query, so even the first parameter is joined with
            // '&'.
            bool isFirstParam = baseUrl.Contains("?");

            foreach (var param in parameters)
            {
                string format = isFirstParam ? "&{0}={1}" : "?{0}={1}";
                if (param.Value == null)
                {
                    urlToBeUsed.AppendFormat(format, Uri.EscapeDataString(param.Key), string.Empty);
                }
                else
                {
                    urlToBeUsed.AppendFormat(format, Uri.EscapeDataString(param.Key), Uri.EscapeDataString(param.Value.ToString()));
                }

                // After the first parameter, every following one is joined with '&'.
                isFirstParam = true;
            }

            return urlToBeUsed.ToString();
        }

        /// <summary>
        /// Replaces all default headers of the client with the given set, dropping any headers
        /// added earlier, so callers add extra headers only after this call.
        /// </summary>
        private static void SetHeaderValues(HttpClient httpClient, Dictionary<string, string> headerValues)
        {
            httpClient.DefaultRequestHeaders.Clear();
            foreach (var value in headerValues)
            {
                httpClient.DefaultRequestHeaders.Add(value.Key, value.Value);
            }
        }


        /// <summary>
        /// Appends fixed sender, device, OS and app-version fields and the calling view to the form
        /// body of PostAsync.
        /// </summary>
        private static void AddDebugHeaders(List<KeyValuePair<string, string>> paramList, string callingView)
        {
            paramList.Add(new KeyValuePair<string, string>("sender", "PrepaidAPP"));
            paramList.Add(new KeyValuePair<string, string>("deviceType", DeviceInfo.Model));
            paramList.Add(new KeyValuePair<string, string>("deviceMake", DeviceInfo.Manufacturer));
            paramList.Add(new KeyValuePair<string, string>("deviceOS", DeviceInfo.Platform.ToString()));
            paramList.Add(new KeyValuePair<string, string>("deviceOSVersion", DeviceInfo.VersionString));
            paramList.Add(new KeyValuePair<string, string>("appStoreVersion", AppInfo.VersionString));
            paramList.Add(new KeyValuePair<string, string>("CallingViewName", callingView)); 
        }

        /// <summary>
        /// Adds the same device and app fields as HTTP request headers, plus the API client name
        /// and a fixed source-address header, for the ONNET GET lookups.
        /// </summary>
        private static void AddHeadersToDynamicService(HttpClient httpClient, string callingView)
        {
            httpClient.DefaultRequestHeaders.Add("sender", "PrepaidAPP");
            httpClient.DefaultRequestHeaders.Add("deviceType", DeviceInfo.Model);
            httpClient.DefaultRequestHeaders.Add("deviceMake", DeviceInfo.Manufacturer);
            httpClient.DefaultRequestHeaders.Add("deviceOS", DeviceInfo.Platform.ToString());
            httpClient.DefaultRequestHeaders.Add("deviceOSVersion", DeviceInfo.VersionString);
            httpClient.DefaultRequestHeaders.Add("appStoreVersion", AppInfo.VersionString);
            httpClient.DefaultRequestHeaders.Add("CallingViewName", callingView);
            httpClient.DefaultRequestHeaders.Add("TKG-API-Client", "PrepaidAPP");
            httpClient.DefaultRequestHeaders.Add("TMSourceIP", "10.165.41.10");
        }

    }
}
