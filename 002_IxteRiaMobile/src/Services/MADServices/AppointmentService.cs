/*
 * Builds one request body for several appointment actions and posts it to a single appointment
 * endpoint. The Action enum decides which date and user fields go in. Failures during the POST, or
 * while reading its result, are caught and reported as a null return, so callers must handle null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;

namespace IxteRia.Mobile.Services.MADServices
{
    public class AppointmentService : BaseService, IAppointmentService
    {

        #region URLs
        protected  const string MANAGER_CUSTOMER_APPOINTMENT = "https://apps.provider.example/jaguar/public/api/manageCustomerAppointment";
        #endregion

        #region Constructor
        public AppointmentService(IHttpService HttpService):base(HttpService)
        {
                
        } 
        #endregion

        #region AppointmentService

        /// <summary>
        /// This service will handle the creation/reschedule/cancel Customer appointments and retrieval of available appointment slots.
        /// </summary>
        /// <param name="request">Create Customer Appointment Request</param>
        /// <param name="viewName">Name of the view triggering the call</param>
        public async Task<ManageCustomerAppointmentResponse> ManageCustomerAppointmentAsync(ManageCustomerAppointmentRequest request, string viewName)
        {
            var serviceData = new Dictionary<string, object>();

            // The wire value of "action" comes from ActionName, while the branches below test the
            // Action enum. The "dn" key carries PhoneNumber.
            serviceData.Add("action", request.ActionName);
            serviceData.Add("dn", request.PhoneNumber);

            // The "s" format gives an invariant, sortable yyyy-MM-ddTHH:mm:ss string with no
            // offset. Any action other than check, add or cancel sends only action, dn and the
            // version.
            if (request.Action == AppointmentRequestType.check) {
                serviceData.Add("fromdate", request.FromDate.ToString("s"));
                serviceData.Add("todate", request.ToDate.ToString("s"));
            }

            // add and cancel both carry systemuser. add alone also carries date and band.
            if (request.Action == AppointmentRequestType.add || request.Action == AppointmentRequestType.cancel) {
                serviceData.Add("systemuser", request.SystemUser);
            }

            if (request.Action == AppointmentRequestType.add) {
                serviceData.Add("date", request.Date.ToString("s"));
                serviceData.Add("band", request.Band);
            }

            AddParamsVersion(serviceData, 1);

            // Only the POST and the read of Response sit inside the try. A null request still
            // throws from the body-building code above, uncaught.
            try {
                var response = await HttpService.PostAsync<ManageCustomerAppointmentResponse>(MANAGER_CUSTOMER_APPOINTMENT, false, serviceData, viewName: viewName).ConfigureAwait(false);
                return response.Response;
            }
            catch(Exception)
            {          
                return null;
            }
        } 
        #endregion
    }
}
