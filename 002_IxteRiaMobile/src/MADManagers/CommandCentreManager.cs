/*
 * Builds lists of MultiSimCardModel for the SIMs grouped with a number by combining the command
 * centre service's SIM data with the user's associated services. Each list method starts both
 * calls before awaiting either and waits on both with Task.WhenAll. It then walks the SIM payload
 * and finds each SIM's plan name among the associated services by matching ServiceNumber to
 * Msisdn. Setting the primary SIM goes straight to the service, and its response is returned
 * without CheckServiceResponse.
 */
using System;
using IxteRia.Mobile.Models.MADModels.Responses;
using System.Threading.Tasks;
using IxteRia.Mobile.Services.MADServices;
using System.Collections.Generic;
using System.Linq;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.MADManagers
{
    public class CommandCentreManager : BaseManager, ICommandCentreManager
    {
		readonly ICommandCentreService _commandCentreService;
        readonly IUserAccountManager _accountManager;

        public CommandCentreManager(ICommandCentreService commandCentreService, IUserAccountManager accountManager)
		{
			_commandCentreService = commandCentreService;
            _accountManager = accountManager;
		}

        public async Task<List<MultiSimCardModel>> GetMultiSimGroupInfoAsync(string msisdn,string viewName)
        {
            var multiSimGroupInfoAwaitable = _commandCentreService.GetMultiSimGroupInfoAsync(msisdn, viewName);
            var accountServiceAwaitable = _accountManager.GetAssociatedServicesAsync(viewName,"GetMultiSimGroupInfoAsync");

            // Both tasks have finished after this line, so reading .Result below does not block.
            await Task.WhenAll(multiSimGroupInfoAwaitable, accountServiceAwaitable).ConfigureAwait(false);

            var multiSimGroups = new List<MultiSimCardModel>();

            using (var e = multiSimGroupInfoAwaitable.Result.Payload.GetEnumerator())
            {
                while (e.MoveNext())
                {
                    var data = e.Current;

                    // This is a linear search per SIM, and the first associated service with a
                    // matching number supplies the plan. A SIM with no match, or a match whose
                    // ProductName is null, shows "Unknown".
                    var planName = accountServiceAwaitable.Result.FirstOrDefault(a => a.ServiceNumber == data.Msisdn)?.ProductName ?? "Unknown";

                    // IsPrimary arrives as text here: "n" or "N" gives false, while "Y", "" or any
                    // other value gives true. A null value throws on ToLower.
                    multiSimGroups.Add(new MultiSimCardModel()
                    {
                        Msisdn = data.Msisdn,
                        Status = data.Status.ToMultiSimStatus(),
                        StatusName = data.Status,
                        PlanName = planName,
                        IsPrimary = data.IsPrimary.ToLower() == "n" ? false : true
                    });
                }
            }

            return multiSimGroups;
        }

        public async Task<List<MultiSimCardModel>> GetMultiSimPrimaryOptionsAsync(string msisdn,string viewName)
        {
            var multiSimPrimaryAwaitable = _commandCentreService.GetMultiSimPrimaryOptionsAsync(msisdn, viewName);
            var accountServiceAwaitable = _accountManager.GetAssociatedServicesAsync(viewName,"GetMultiSimPrimaryOptionsAsync");

            await Task.WhenAll(multiSimPrimaryAwaitable, accountServiceAwaitable).ConfigureAwait(false);

            var multiSimGroups = new List<MultiSimCardModel>();

            using (var e = multiSimPrimaryAwaitable.Result.Payload.GetEnumerator())
            {
                while (e.MoveNext())
                {
                    var data = e.Current;
                    var planName = accountServiceAwaitable.Result.FirstOrDefault(a => a.ServiceNumber == data.Msisdn)?.ProductName ?? "Unknown";

                    // Unlike the group list, IsPrimary is copied from the primary-options payload
                    // as it is, with no text conversion.
                    multiSimGroups.Add(new MultiSimCardModel()
                    {
                        Msisdn = data.Msisdn,
                        Status = data.Status.ToMultiSimStatus(),
                        StatusName = data.Status,
                        PlanName = planName,
                        IsPrimary = data.IsPrimary
                    });
                }
            }

            return multiSimGroups;
        }

        public async Task<BaseResponseEmptyPayload> SetMultiSimPrimaryAsync(string msisdn,string primarySim,string crmCustomerId,string viewName)
        {
            return await _commandCentreService.SetMultiSimPrimaryAsync(msisdn, primarySim, crmCustomerId, viewName).ConfigureAwait(false);
        }

    }
}
