using System;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels;
using System.Collections.Generic;

namespace IxteRia.Mobile.MADManagers
{

    /// <summary>
    /// Appointment manager in charge of managing appointments.
    /// offers different methods to schedule, reschedule and cancelling an appointment.
    /// </summary>
    public interface IAppointmentManager
    {
        /// <summary>
        /// Gets the appointment dates and times.
        /// </summary>
        /// <returns>The appointment dates and times.</returns>
        /// <param name="phoneNumber">Phone number.</param>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        Task<RescheduleAppointments> GetAppointmentDatesAndTimesAsync(string phoneNumber, DateTime fromDate, DateTime toDate, string viewName);

        /// <summary>
        /// Schedule the appointment.
        /// </summary>
        /// <returns>The appointment.</returns>
        /// <param name="phoneNumber">Phone number is csv string for multiple numbers.</param>
        /// <param name="date">Date.</param>
        /// <param name="band">Band.</param>
        Task ScheduleAppointmentAsync(string phoneNumber, DateTime date, string band, string viewName);

        /// <summary>
        /// Cancels the appointment.
        /// </summary>
        /// <returns>The appointment.</returns>
        /// <param name="phoneNumber">Phone number is csv string for multiple numbers.</param>
        Task CancelAppointmentAsync(string phoneNumber, string viewName);


        /// <summary>
        /// Takes a list of numbers, unlike the schedule and cancel calls above, which take one
        /// comma-separated string.
        /// </summary>
        Task<List<TrackItemDetailNavigation>> GetAppointmentsAsync(List<string> phoneNumbers, string viewName);
    }
}
