/*
 * Manages a customer appointment through a single call that takes a
 * ManageCustomerAppointmentRequest and the name of the calling view.
 */
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;
using System.Threading.Tasks;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IAppointmentService
    {
        Task<ManageCustomerAppointmentResponse> ManageCustomerAppointmentAsync(ManageCustomerAppointmentRequest request, string viewName);
    }
}
