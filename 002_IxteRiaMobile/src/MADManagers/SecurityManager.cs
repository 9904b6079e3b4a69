/*
 * Wraps the ONNET session and MSISDN security-level service calls, turning each service response
 * into a small app model after passing it to the inherited CheckServiceResponse.
 * CheckAndCreateONNETSessionAsync chains the two session calls: the token returned by the check is
 * handed to the create call, and the MSISDN that call returns is stored on the same session
 * object. The MSISDN methods copy the payload's friendly and raw security levels into
 * MSISDNSecurityLevel, and unprotecting alone builds its own failure result when the payload has
 * no friendly level.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Services.MADServices;

namespace IxteRia.Mobile.MADManagers
{
    public class SecurityManager : BaseManager, ISecurityManager
    {
        private readonly IONNETService _onnetSessionService;
        private readonly IMSISDNService _msisdnService;

        public SecurityManager(IONNETService onnetSessionService, IMSISDNService msisdnService)
        {
            _onnetSessionService = onnetSessionService;
            _msisdnService = msisdnService;
        }

        public async Task<ONNETSession> CheckONNETSessionAsync(string viewName)
        {
            var response = await _onnetSessionService.CheckONNETSessionAsync(viewName);
            CheckServiceResponse(response);

            // MSISDN is left unset here; only CheckAndCreateONNETSessionAsync fills it from the
            // create call.
            return new ONNETSession {
                FriendlySecurityLevel = response.Payload.FriendlySecurityLevel,
                SecurityLevel = response.Payload.SecurityLevel,
                SessionToken = response.Payload.SessionToken,
            };

        }

        public async Task<string> CreateONNETSessionAsync(string sessionToken, string viewName)
        {
            var response = await _onnetSessionService.CreateONNETSessionAsync(sessionToken,viewName);
            CheckServiceResponse(response);

            // Only the MSISDN from the create payload is returned, so callers that need the whole
            // session combine it with the check result.
            return response.Payload.MSISDN;
        }

        public async Task<ONNETSession> CheckAndCreateONNETSessionAsync(string viewName)
        {
            // The check must finish first because its SessionToken is the input to the create
            // call.
            var session = await CheckONNETSessionAsync(viewName);
            session.MSISDN = await CreateONNETSessionAsync(session.SessionToken, viewName);


            return session;
        }

        public async Task<MSISDNSecurityLevel> GetMSISDNSecurityLevelAsync(string msisdn, string viewName)
        {
            var response = await _msisdnService.GetMSISDNSecurityLevelAsync(msisdn,viewName);
            CheckServiceResponse(response);

            return new MSISDNSecurityLevel {
                FriendlySecurityLevel = response.Payload.FriendlySecurityLevel,
                SecurityLevel = response.Payload.SecurityLevel
            };
        }

        public async Task<MSISDNSecurityLevel> SetMSISDNProtectedAsync(string msisdn, string viewName)
        {
            var response = await _msisdnService.SetMSISDNProtectedAsync(msisdn, viewName);
           
            
            CheckServiceResponse(response);
            return new MSISDNSecurityLevel
            {
                FriendlySecurityLevel = response.Payload.FriendlySecurityLevel,
                SecurityLevel = response.Payload.SecurityLevel
            };
        }

        public async Task<MSISDNSecurityLevel> SetMSISDNUnprotectedAsync(string msisdn, string viewName)
        {
            var response = await _msisdnService.SetMSISDNUnprotectedAsync(msisdn, viewName);

            if(response.Payload?.FriendlySecurityLevel == null)// If friendly Security Level is null then it failed to unprotect
                return new MSISDNSecurityLevel
                {
                    FriendlySecurityLevel = response.Payload?.FriendlySecurityLevel,
                    SecurityLevel = "OnnetUnProtectingFailed",
                    ResultMessage = "Unable To Unprotect SIM",
                    ResultCode = 1
                };

            // CheckServiceResponse only runs once a friendly level is present, so a response with
            // a null payload never reaches it and gets the fixed failure result above, with the
            // service's own message dropped.
            CheckServiceResponse(response);

            // On success the service's ResultMessage is passed through, which the protect and get
            // methods do not do.
            return new MSISDNSecurityLevel
            {
                FriendlySecurityLevel = response.Payload.FriendlySecurityLevel,
                SecurityLevel = response.Payload.SecurityLevel,
                ResultMessage = response.ResultMessage
            };
        }
    }
}
