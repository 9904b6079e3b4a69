/*
 * Asks the security manager for an on-net session for the given view and classifies it as
 * 'NotOnnet', 'OnnetProtected' or 'OnnetUnprotected'. It records the on-net flag in settings, plus
 * the MSISDN in the unprotected case, and returns the label. The label is also kept in the static
 * result field, which holds the outcome of the latest call.
 */
using System;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models.MADModels;

namespace IxteRia.Mobile.Helpers
{
    public static class ONNetHelper
    {
        public static string result;
        public static async Task<string> CheckOnnet(ISettingsManager settingsManager, ISecurityManager securityManager, string viewName)
        {
            try
            {
                var session = await securityManager.CheckAndCreateONNETSessionAsync(viewName);
                if (session == null || session.SessionToken == null)
                {
                    settingsManager.SetONNET(false);
                    result = "NotOnnet";
                    return result;
                }

                // Protected is tested first, so a session that matches both checks counts as
                // protected. Only the unprotected case sets the flag to true.
                if (session.SecurityLevel == "1" || session.FriendlySecurityLevel == "Protected")
                {
                    settingsManager.SetONNET(false);
                    result = "OnnetProtected";
                    return result;
                }

                if (session.SecurityLevel == "0" || session.FriendlySecurityLevel == "Unprotected")
                {
                    settingsManager.SetMSISDN(session.MSISDN);
                    settingsManager.SetONNET(true);
                    result = "OnnetUnprotected";
                    return result;
                }

                settingsManager.SetONNET(false);
                result = "NotOnnet";
            }
            catch (Exception)
            {
                settingsManager.SetONNET(false);
                result = "NotOnnet";
            }

            return result;
        }
    }
}
