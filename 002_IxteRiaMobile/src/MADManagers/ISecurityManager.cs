using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Interface holding session, user login and profile access methods.
    /// </summary>
    public interface ISecurityManager
    {
        /// <summary>
        /// Determines if ONNET session is available.
        /// Assumes if token is available ONNET is enabled.
        /// </summary>
        Task<ONNETSession> CheckONNETSessionAsync(string viewName);

        /// <summary>
        /// Creates the onnet session.If successful creates an ONNETSession.
        /// </summary>
        Task<string> CreateONNETSessionAsync(string sessionToken, string viewName);

        /// <summary>
        /// Calls the ONNET session check and creates a session if available.
        /// Uses ONNET session to call ONNET webview helper class.
        /// </summary>
        Task<ONNETSession> CheckAndCreateONNETSessionAsync(string viewName);

        /// <summary>
        /// Gets the Q msisdn security level async.
        /// </summary>
        /// <param name="msisdn"></param>
        /// <param name="viewName"></param>
        /// <returns></returns>
        Task<MSISDNSecurityLevel> GetMSISDNSecurityLevelAsync(string msisdn, string viewName);

        /// <summary>
        /// Sets the MSISDN to be protected.
        /// </summary>
        Task<MSISDNSecurityLevel> SetMSISDNProtectedAsync(string msisdn, string viewName);

        /// <summary>
        /// Sets the MSISDN to be unprotected.
        /// </summary>
        Task<MSISDNSecurityLevel> SetMSISDNUnprotectedAsync(string msisdn, string viewName);
    }
}
