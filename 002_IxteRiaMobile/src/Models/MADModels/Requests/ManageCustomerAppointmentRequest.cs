using System;

namespace IxteRia.Mobile.Models.MADModels.Requests
{
    /// <summary>
    /// One call of the technician appointment service, made by the factories: list the free slots
    /// (check), book one (add), look up the booked one (query) or cancel it.
    /// </summary>
    public class ManageCustomerAppointmentRequest
    {
        /// <summary>
        /// Who books or cancels: the app's channel name.
        /// </summary>
        private const string APP_SYSTEM_USER = "PrepaidAPP";

        private ManageCustomerAppointmentRequest(AppointmentRequestType action, string phoneNumber)
        {
            Action = action;
            PhoneNumber = phoneNumber;
        }

        public AppointmentRequestType Action { get; }

        /// <summary>
        /// The action as sent, so it always agrees with Action.
        /// </summary>
        public string ActionName => Action.ToString();

        public string PhoneNumber { get; }
        public DateTime FromDate { get; private set; }
        public DateTime ToDate { get; private set; }
        public DateTime Date { get; private set; }
        public string Band { get; private set; }
        public string SystemUser { get; private set; }

        public static ManageCustomerAppointmentRequest CreateListRequest(string phoneNumber, DateTime fromDate, DateTime toDate)
        {
            return new ManageCustomerAppointmentRequest(AppointmentRequestType.check, phoneNumber)
            {
                FromDate = fromDate,
                ToDate = toDate
            };
        }

        public static ManageCustomerAppointmentRequest CreateScheduleRequest(string phoneNumber, DateTime date, string band)
        {
            return new ManageCustomerAppointmentRequest(AppointmentRequestType.add, phoneNumber)
            {
                Date = date,
                Band = band,
                SystemUser = APP_SYSTEM_USER
            };
        }

        public static ManageCustomerAppointmentRequest CreateQueryRequest(string phoneNumber)
        {
            return new ManageCustomerAppointmentRequest(AppointmentRequestType.query, phoneNumber);
        }

        public static ManageCustomerAppointmentRequest CreateCancelRequest(string phoneNumber)
        {
            return new ManageCustomerAppointmentRequest(AppointmentRequestType.cancel, phoneNumber)
            {
                SystemUser = APP_SYSTEM_USER
            };
        }
    }
}
