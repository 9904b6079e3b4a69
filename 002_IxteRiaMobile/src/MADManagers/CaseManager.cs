/*
 * Builds case and ticket requests, sends them through the injected customer service, and returns
 * the identifier in the service's response. Each public method first joins its trailing string
 * arguments into one pipe-separated note with GetCaseLog. It then sends the request with the view
 * name and passes the response to the base CheckServiceResponse. Only after that does it read the
 * identifier from the response.
 */
using System;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;
using System.Threading.Tasks;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Services.MADServices;
using IxteRia.Mobile.Models.MADModels;
using System.Text;
using Newtonsoft.Json;



namespace IxteRia.Mobile.MADManagers
{
    public class CaseManager : BaseManager, ICaseManager
    {
        readonly ICustomerService _customerService;
   
        public CaseManager(ICustomerService customerService)
		{
            _customerService = customerService;
        }

        public async Task<string> CreateCaseAsync(CaseType caseType, string contactId, string source,string viewName , string caseTypeLevel3RefId = null,params string[] logItems)
        {
            var request = new CreateCaseRequest(caseType, caseTypeLevel3RefId)
            {
                ContactId = contactId,
                Source = source,
                LogNote = GetCaseLog(logItems)
               
            };

            // ConfigureAwait(false) lets the rest of the method resume off the caller's context,
            // so the returned string may arrive on a pool thread.
            var result = await _customerService.CreateCaseAsync(request, viewName).ConfigureAwait(false);
            CheckServiceResponse(result);

            return result.CaseId;

        }
        public async Task<string> CreateTicketAsync(string serviceID,string mobile,string email,string viewName, params string[] descriptions)
        {
            var request = new CreateTicketRequest(serviceID, mobile, email,GetCaseLog(descriptions));


            var result = await _customerService.CreateTicketAsync(request, viewName).ConfigureAwait(false);
            CheckServiceResponse(result);

            return result.PayloadResponse.CreateTicket.DestinationReference;
        }

        /// <summary>
        /// Joins the items with "|" and no trailing separator: ["a","b","c"] gives "a|b|c", and a
        /// single item comes back unchanged. An empty params array gives an empty string, and an
        /// explicit null array throws on Length.
        /// </summary>
        string GetCaseLog(string[] logItems)
        {
            StringBuilder sb = new StringBuilder();

            for(int i = 0; i < logItems.Length; i++)
            {
                sb.Append(logItems[i]);

                // Leaving out the separator after the last index keeps the note from ending in
                // "|".
                if(i != logItems.Length - 1)
                {
                    sb.Append("|");
                }
            }

            return sb.ToString();
        }

      

    }
}
