using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Exceptions;
using IxteRia.Mobile.Services.MADServices;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.MADManagers
{
    /// <seealso cref="IxteRia.Mobile.MADManagers.BaseManager" />
    /// <seealso cref="IxteRia.Mobile.MADManagers.IAppointmentManager" />
    public class AppointmentManager : BaseManager, IAppointmentManager
    {
        private readonly IAppointmentService _appointmentService;

        /// <summary>
        /// Initialises the <see cref="AppointmentManager"/> class.
        /// </summary>
        /// <param name="appointmentService">The appointment service.</param>
        public AppointmentManager(IAppointmentService appointmentService)
        {
            _appointmentService = appointmentService;
        }

        /// <summary>
        /// Gets the appointment dates and times async.
        /// </summary>
        /// <param name="phoneNumber">The phone number.</param>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">The end date of the interval from which appointments are required.</param>
        /// <param name="viewName">The name of the current view.</param>
        public async Task<RescheduleAppointments> GetAppointmentDatesAndTimesAsync(string phoneNumber, DateTime fromDate, DateTime toDate, string viewName)
        {
            var request = ManageCustomerAppointmentRequest.CreateListRequest(phoneNumber, fromDate, toDate);

            var response = await _appointmentService.ManageCustomerAppointmentAsync(request, viewName).ConfigureAwait(false);
            // The reply is checked before Map reads Payload. Map dereferences the payload without
            // null checks.
            CheckServiceResponse(response);

            return Map(response);
        }

        /// <summary>
        /// Gets the appointments async.
        /// </summary>
        /// <param name="phoneNumbers">The phone numbers.</param>
        /// <param name="viewName">The name of the current view.</param>
        public async Task<List<TrackItemDetailNavigation>> GetAppointmentsAsync(List<string> phoneNumbers, string viewName)
        {
            var tasks = new List<Task<TrackItemDetailNavigation>>();
            var appointments = new List<TrackItemDetailNavigation>();

            // Distinct stops the same number from being queried twice, so it cannot show up as a
            // duplicate appointment.
            foreach (var phoneNumber in phoneNumbers.Distinct())
            {
                tasks.Add(QueryAppointmentAsync(phoneNumber, viewName));
            }

            // WhenAll throws if any query fails, including an error raised by
            // CheckServiceResponse. In that case no appointments are returned, even for numbers
            // that succeeded.
            await Task.WhenAll(tasks);

            // Results are read in the order the numbers were given, not in the order the queries
            // finished. Numbers with no query result are skipped, so the list can be shorter than
            // the input or empty.
            foreach (var task in tasks)
            {
                if (task.Result != null)
                {
                    appointments.Add(task.Result);
                }
            }

            return appointments;
        }

        /// <summary>
        /// Schedules the appointment async.
        /// </summary>
        /// <param name="phoneNumber">The phone number to which an appointment will be scheduled for.</param>
        /// <param name="date">The selected date.</param>
        /// <param name="band">The selected band.</param>
        /// <param name="viewName">The name of the current view.</param>
        public async Task ScheduleAppointmentAsync(string phoneNumber, DateTime date, string band, string viewName)
        {
            var request = ManageCustomerAppointmentRequest.CreateScheduleRequest(phoneNumber, date, band);

            var response = await _appointmentService.ManageCustomerAppointmentAsync(request, viewName).ConfigureAwait(false);
            CheckServiceResponse(response);
        }

        /// <summary>
        /// Queries the appointment async.
        /// </summary>
        /// <param name="phoneNumber">The phone number.</param>
        /// <param name="viewName">The name of the current view.</param>
        public async Task<TrackItemDetailNavigation> QueryAppointmentAsync(string phoneNumber, string viewName)
        {
            var request = ManageCustomerAppointmentRequest.CreateQueryRequest(phoneNumber);

            var response = await _appointmentService.ManageCustomerAppointmentAsync(request, viewName).ConfigureAwait(false);
            CheckServiceResponse(response);

            // A reply can pass CheckServiceResponse and still hold no query result. The caller
            // then gets null instead of an exception.
            if (response?.Payload?.CustomerAppointmentResponse?.QueryResponse != null)
            {
                return Map(response.Payload.CustomerAppointmentResponse.QueryResponse, phoneNumber);
            }

            return null;
        }

        /// <summary>
        /// Cancels the appointment async.
        /// </summary>
        /// <param name="phoneNumber">The phone number.</param>
        /// <param name="viewName">The name of the current view.</param>
        public async Task CancelAppointmentAsync(string phoneNumber, string viewName)
        {
            var request = ManageCustomerAppointmentRequest.CreateCancelRequest(phoneNumber);
            var response = await _appointmentService.ManageCustomerAppointmentAsync(request, viewName).ConfigureAwait(false);
            CheckServiceResponse(response);
        }

        #region Mapping

        /// <summary>
        /// Maps the specified appointments response.
        /// </summary>
        /// <param name="appointmentsResponse">The appointments response.</param>
        private RescheduleAppointments Map(IxteRia.Mobile.Models.MADModels.Responses.ManageCustomerAppointmentResponse appointmentsResponse)
        {
            RescheduleAppointments appointments = new RescheduleAppointments();
            // Builds one date entry per distinct date and one time entry per slot. A slot with
            // Available of zero or less is dropped, so a date whose slots are all full never
            // appears.
            for (int i = 0; i < appointmentsResponse.Payload.CustomerAppointmentResponse.AvailableSlot.Count; i++)
            {
                var appointment = appointmentsResponse.Payload.CustomerAppointmentResponse.AvailableSlot[i];

                if (appointment.Available > 0)
                {
                    // Find returns the first date entry already added for this date. It is null
                    // when this slot is the first available one on that date.
                    var appointmentDate = appointments.AppointmentDates.Find(d => d.Date.Equals(appointment.Date));

                    if (appointmentDate == null)
                    {
                        var appDate = new RescheduleAppointments.AppointmentDate
                        {
                            Id = i,
                            Date = appointment.Date,
                            Title = string.Format("{0:dd MMMM yyyy}", appointment.Date)
                        };

                        appointments.AppointmentDates.Add(appDate);
                    }

                    // The time's Id links it to its date entry. For a new date, appointmentDate is
                    // null, so the fallback i matches the Id just given to the new date. Example:
                    // slots 0 and 2 share a date, and slot 1 is full. Both times then get Id 0.
                    var appTime = new RescheduleAppointments.AppointmentTime
                    {
                        Id = appointmentDate?.Id ?? i,
                        StartTime = appointment.StartTime,
                        EndTime = appointment.EndTime,
                        Band = appointment.Band,
                        date = appointment.Date,
                        Title = appointment.StartTime + " - " + appointment.EndTime
                    };

                    appointments.AppointmentTimes.Add(appTime);
                }
            }

            return appointments;
        }

        /// <summary>
        /// Maps the specified query response.
        /// </summary>
        /// <param name="queryResponse">The query response.</param>
        /// <param name="phoneNumber">The phone number.</param>
        private TrackItemDetailNavigation Map(IxteRia.Mobile.Models.MADModels.Responses.ManageCustomerAppointmentResponse.QueryResponseResult queryResponse, string phoneNumber)
        {
            // Status is always UNKNOWN here. The service's own status text goes into StatusText
            // only. ReferenceNo carries the phone number that was queried.
            return new TrackItemDetailNavigation
            {
                ActivityDate = queryResponse.Date,
                ChangeAllowed = queryResponse.ChangeAllowed,
                StartTime = queryResponse.StartTime,
                EndTime = queryResponse.EndTime,
                Status = TrackingItemStatus.UNKNOWN,
                StatusText = queryResponse.ScheduleStatus,
                Header = "Appointment: " + queryResponse.Date.ToString("dd MMM yy"),
                Title = "Appointments",
                TrackType = TrackingItemType.APPOINTMENT,
                Band = queryResponse.Band,
                ReferenceNo = phoneNumber
            };
        }

        #endregion
    }
}
