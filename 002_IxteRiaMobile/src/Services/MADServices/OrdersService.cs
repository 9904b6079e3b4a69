/*
 * Builds a customer case-detail query keyed by either an ID number or a service number, then posts
 * it and returns the unwrapped response. It asks for the first page of 20 cases, adds optional
 * date bounds, and tags the query with version 1 through the base class. ShouldUsePublicEndpoint
 * picks the URL.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;

namespace IxteRia.Mobile.Services.MADServices
{
    public class OrdersService : BaseService, IOrdersService
    {
        protected const string GET_CUSTOMER_CASES_DETAIL = "https://apps.provider.example/eportal/eCustomer/api/getCustomerCaseDetail";
        protected const string GET_CUSTOMER_CASES_DETAIL_PUBLIC = "https://apps.provider.example/eportal/Public/api/getCustomerCaseDetail";

        public OrdersService(IHttpService HttpService) :
            base(HttpService)
        {
        }

        public async Task<GetCustomerCasesDetailResponse> GetCustomerCasesDetailAsync(string number, string numberType, string viewName, DateTime? startDate = null, DateTime? endDate = null)
        {
            var queryParams = new Dictionary<string, object>();

            // Matching ignores case, so "MSISDN" maps to serviceNumber; any other type throws
            // before a request is sent.
            switch (numberType.ToLower())
            {
                case "id":
                    queryParams.Add("idNumber", number);
                    break;
                case "msisdn":
                    queryParams.Add("serviceNumber", number);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("numberType", "No matching parameter type [" + numberType + "]");
            }

            // Paging is fixed to the first 20 records, sent as strings; the dates are added as
            // DateTime values.
            queryParams.Add("startIndex", "0");
            queryParams.Add("pageSize", "20");
            
            if (startDate != null)
                queryParams.Add("startDate", startDate.Value);

            if (endDate != null)
                queryParams.Add("endDate", endDate.Value);

            AddParamsVersion(queryParams, 1);

            var url = ShouldUsePublicEndpoint() ? GET_CUSTOMER_CASES_DETAIL_PUBLIC : GET_CUSTOMER_CASES_DETAIL;
            // When the public URL is chosen, the second argument is false, and true otherwise.
            return (await HttpService.PostAsync<GetCustomerCasesDetailResponse>(url, !ShouldUsePublicEndpoint(), queryParams, viewName: viewName).ConfigureAwait(true)).Response;
        }
    }
}
