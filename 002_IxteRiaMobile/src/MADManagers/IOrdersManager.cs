using System;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Models.MADModels;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Order manager and cases manager handling order and cases queries.
    /// </summary>
    public interface IOrdersManager
    {
        /// <summary>
        /// Gets the customer orders detail.
        /// </summary>
        Task<GetCustomerOrdersDetailResponse.CustomerOrderPayload> GetCustomerOrdersDetailsAsync(string idNumber, string viewName);

        /// <summary>
        /// Gets the customer cases by id.
        /// </summary>
        Task<CustomerCasesDetailModel> GetCustomerCasesDetailFromIdAsync(string IDNumber, string viewName, DateTime? startDate = null, DateTime? endDate = null);

        /// <summary>
        /// Gets the customer cases by msisdn.
        /// </summary>
        Task<CustomerCasesDetailModel> GetCustomerCasesDetailFromMsisdnAsync(string msisdn, string viewName, DateTime? startDate = null, DateTime? endDate = null);

    }
}
