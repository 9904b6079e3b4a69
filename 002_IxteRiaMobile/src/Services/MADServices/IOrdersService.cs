/*
 * Reads customer case details for a number of a given type; both date bounds are optional and
 * default to null.
 */
using System;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IOrdersService
    {
        Task<GetCustomerCasesDetailResponse> GetCustomerCasesDetailAsync(string number, string numberType, string viewName, DateTime? startDate = null, DateTime? endDate = null);
    }
}
