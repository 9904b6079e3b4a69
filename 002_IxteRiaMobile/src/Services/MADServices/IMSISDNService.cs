/*
 * Reads a number's security level and sets it to protected or unprotected. All three calls return
 * the same MSISDNSecurityLevelResponse type.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IMSISDNService
    {
        Task<MSISDNSecurityLevelResponse> GetMSISDNSecurityLevelAsync(string msisdn, string viewName);
        Task<MSISDNSecurityLevelResponse> SetMSISDNProtectedAsync(string msisdn, string viewName);
        Task<MSISDNSecurityLevelResponse> SetMSISDNUnprotectedAsync(string msisdn, string viewName);
    }
}
