// Stands in for the operator's hosts as the app reaches them: the ONNET gateway (onnet.provider.example,
// gateway.example, secure-gateway.example), the eportal and iam APIs (cases, orders, products, password), the
// Mo'Nice and emergency top-up workflow services, Google place autocomplete and geocoding and the card payment
// pages, all on one 127.0.0.1 port that is also the app's HTTP proxy.
// Tests start it in-process with StartAsync; Program.Main does the same for a start script.
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace MadServer
{
    public sealed class MadServerApp
    {
        private static readonly string[] OnnetHosts = { "onnet.provider.example", "gateway.example", "secure-gateway.example" };
        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        private readonly WebApplication _app;

        private MadServerApp(WebApplication app, int port, X509Certificate2 ca, MadState state)
        {
            _app = app;
            Port = port;
            CaCertificate = ca;
            State = state;
        }

        /// <summary>The bound port of 127.0.0.1: use http://127.0.0.1:Port as the HTTP proxy.</summary>
        public int Port { get; }

        /// <summary>The test CA that signs the certificate of every host reached through CONNECT.</summary>
        public X509Certificate2 CaCertificate { get; }

        public string CaPem => CaCertificate.ExportCertificatePem();

        public MadState State { get; }

        public static async Task<MadServerApp> StartAsync(int port = 0, string subscribersPath = null)
        {
            var state = new MadState(subscribersPath ?? Path.Combine(AppContext.BaseDirectory, "subscribers.json"));
            var tunnel = new ProxyTunnel();
            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port,
                listen => listen.Use(next => context => tunnel.HandleAsync(context, next))));
            var app = builder.Build();
            Map(app, state);
            await app.StartAsync();
            return new MadServerApp(app, new Uri(app.Urls.First()).Port, tunnel.Authority, state);
        }

        public Task WaitForShutdownAsync() => _app.WaitForShutdownAsync();

        public async Task StopAsync()
        {
            await _app.StopAsync();
            await _app.DisposeAsync();
        }

        private static void Map(WebApplication app, MadState state)
        {
            app.MapMethods("/onnet/{scope}/api/{op}", new[] { "GET", "POST" }, (HttpContext http, string op) => OnnetAsync(http, state, op)).RequireHost(OnnetHosts);
            app.MapPost("/eportal/{scope}/api/{op}", (HttpContext http, string op) => OnnetAsync(http, state, op)).RequireHost("apps.provider.example", "apps.carrier.example");
            app.MapPost("/iam/{scope}/api/{op}", (HttpContext http, string op) => OnnetAsync(http, state, op)).RequireHost("apps.carrier.example");

            app.MapGet("/workflow/telbemex/deals/{msisdn}", (string msisdn) => Send(state.Deals(msisdn))).RequireHost("rica.operator.example");
            app.MapPost("/workflow/telbemex/provision", async (HttpRequest request) =>
            {
                var body = await ReadJsonAsync(request);
                return Send(state.ProvisionDeal(body.GetValueOrDefault("sessionId"), body.GetValueOrDefault("key")));
            }).RequireHost("rica.operator.example");
            app.MapPost("/workflow/telbemex/otp", async (HttpRequest request) =>
            {
                var body = await ReadJsonAsync(request);
                return Send(state.ConfirmDeal(body.GetValueOrDefault("sessionId"), body.GetValueOrDefault("otp")));
            }).RequireHost("provisioning.example");
            app.MapPost("/workflow/otp/initiate", async (HttpRequest request) =>
            {
                var body = await ReadJsonAsync(request);
                return Send(state.InitiateEmergencyOtp(body.GetValueOrDefault("cellNo"), body.GetValueOrDefault("referenceThree"), body.GetValueOrDefault("referenceFour")));
            }).RequireHost("rica.carrier.example");
            app.MapPost("/workflow/otp/validate", async (HttpRequest request) =>
            {
                var body = await ReadJsonAsync(request);
                return Send(state.ValidateEmergencyOtp(body.GetValueOrDefault("sessionId"), body.GetValueOrDefault("otp")));
            }).RequireHost("validation.carrier.example");

            // Only the input query value is read, so any API key sent with the request is ignored
            // in this stub, unlike the Google Places autocomplete API, which answers
            // REQUEST_DENIED without a valid key.
            app.MapGet("/maps/api/place/autocomplete/json", (string input) => Send((200, state.SearchPlaces(input)))).RequireHost("maps.googleapis.com");
            // Only the address query value is read, so any API key is ignored here, while the
            // Google Geocoding API refuses a request without a valid key with REQUEST_DENIED.
            app.MapGet("/maps/api/geocode/json", (string address) => Send((200, state.Geocode(address)))).RequireHost("maps.googleapis.com");

            app.MapGet("/fascis/public/air/prepaidApp", (string msisdn, string amount) =>
                Results.Content(state.PaymentPage("Airtime top up", msisdn, amount), "text/html")).RequireHost("apps.prirodex.example");
            app.MapGet("/fascis/public/bp/prepaidApp", (string msisdn, string spCode) =>
                Results.Content(state.PaymentPage("Bundle", msisdn, spCode), "text/html")).RequireHost("apps.operator.example", "apps.carrier.example");
        }

        private static async Task<IResult> OnnetAsync(HttpContext http, MadState state, string op)
        {
            var request = http.Request;
            if (HttpMethods.IsPost(request.Method) && !request.HasFormContentType)
            {
                // The app-context probe (empty JSON POST, user-agent OIC-Agent) before a protected call: no state change.
                http.Response.Headers.WWWAuthenticate = $"OAM-Auth realm=\"onnet\", request-ctx=\"{Guid.NewGuid():N}\"";
                return Results.StatusCode(401);
            }
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in request.Query)
            {
                values[pair.Key] = pair.Value;
            }
            if (request.HasFormContentType)
            {
                foreach (var pair in await request.ReadFormAsync())
                {
                    values[pair.Key] = pair.Value;
                }
            }
            string Value(string key) => values.GetValueOrDefault(key);
            // An empty msisdn (the protected-SIM path sends none) means the SIM of this JSESSIONID.
            var msisdn = string.IsNullOrEmpty(Value("msisdn")) ? state.SessionMsisdn(request.Cookies["JSESSIONID"]) : Value("msisdn");

            object reply;
            switch (op)
            {
                case "checkOnnet": reply = state.CheckOnnet(); break;
                case "createOnnetSession":
                    var (created, sessionId) = state.CreateOnnetSession(Value("sid"));
                    if (sessionId != null)
                    {
                        http.Response.Headers.SetCookie = $"JSESSIONID={sessionId}; Path=/";
                    }
                    reply = created;
                    break;
                case "getSubscriptionDetails": reply = state.SubscriptionDetails(msisdn); break;
                case "getBalance": reply = state.Balance(msisdn); break;
                case "getFreeResources": reply = state.FreeResources(msisdn); break;
                case "setMsisdnNonSecure": reply = state.SetMsisdnNonSecure(msisdn); break;
                case "getProductConfiguration": reply = state.ProductConfiguration(msisdn); break;
                case "processWirelessSubscriberRoamingRequest": reply = state.ChangeRoaming(Value("serviceId"), Value("roamingOption"), Value("action")); break;
                case "getEligibleBundles": reply = state.EligibleBundles(msisdn); break;
                case "purchaseBundle": reply = state.PurchaseBundle(msisdn, Value("huaweiRef")); break;
                case "redeemVoucher": reply = state.RedeemVoucher(msisdn, Value("voucher")); break;
                case "queryTransferableResources": reply = state.QueryTransferableResources(Value("donor"), Value("recipient")); break;
                case "initiateTransferAirtime": reply = state.InitiateTransferAirtime(Value("donor"), Value("recipient"), Value("amount")); break;
                case "completeTransferAirtime": reply = state.CompleteTransfer("airtime", msisdn, Value("otp")); break;
                case "initiateTransferData": reply = state.InitiateTransferData(Value("donor"), Value("recipient"), Value("resource"), Value("denomination")); break;
                case "completeTransferData": reply = state.CompleteTransfer("data", msisdn, Value("otp")); break;
                case "getEmergencyTopUpEligibility": reply = state.EmergencyEligibility(msisdn, Value("rechargeType")); break;
                case "purchaseAirtimeAdvance": reply = state.PurchaseAdvance(msisdn, Value("airtimeIndicator"), Value("loanAmount"), Value("nameOfPurchase")); break;
                case "getAirtimeAdvanceHistory": reply = state.AdvanceHistory(msisdn, Value("startDate"), Value("endDate")); break;
                case "getCustomerCaseDetail": reply = state.CustomerCases(Value("serviceNumber")); break;
                case "getCustomerOrders": reply = state.CustomerOrders(Value("idNumber"), msisdn); break;
                case "getCustomerAssignedProducts": reply = state.AssignedProducts(msisdn); break;
                case "changePassword": reply = state.ChangePassword(msisdn, Value("password"), Value("newPassword"), Value("newPassword2")); break;
                default: return Send((404, MadState.Reply(MadState.FailCode, "api-404", "Unknown operation " + op)));
            }
            return Send((200, reply));
        }

        private static IResult Send((int Status, object Body) reply) =>
            Results.Text(JsonSerializer.Serialize(reply.Body, JsonOptions), "application/json", null, reply.Status);

        private static async Task<Dictionary<string, string>> ReadJsonAsync(HttpRequest request)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                using var document = await JsonDocument.ParseAsync(request.Body);
                foreach (var property in document.RootElement.EnumerateObject())
                {
                    values[property.Name] = property.Value.ValueKind == JsonValueKind.String ? property.Value.GetString()
                        : property.Value.ValueKind == JsonValueKind.Null ? null : property.Value.GetRawText();
                }
            }
            catch (Exception e) when (e is JsonException || e is InvalidOperationException)
            {
            }
            return values;
        }
    }
}
