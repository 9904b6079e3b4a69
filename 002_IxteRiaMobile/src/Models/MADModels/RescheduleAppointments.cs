/*
 * Holds the available dates and time slots for rescheduling as two drop-down lists, with each item
 * extending DropDownItem.
 */
using System;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels
{
	public class RescheduleAppointments
	{
		#region Main

		public List<AppointmentDate> AppointmentDates { get; set; }
		public List<AppointmentTime> AppointmentTimes { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Both lists start empty, so callers can add to them without null checks.
		/// </summary>
		public RescheduleAppointments()
		{
			AppointmentDates = new List<AppointmentDate>();
			AppointmentTimes = new List<AppointmentTime>();
		}

		#endregion

        #region Nested classes

        public class AppointmentDate : DropDownItem
		{
			#region Main

			public DateTime Date { get; set; }

			#endregion

		}

		/// <summary>
		/// A time slot keeps its start and end times as strings, with a band label and the date
		/// kept separately in date.
		/// </summary>
		public class AppointmentTime : DropDownItem
		{
            #region Main

            public string EndTime { get; set; }
            public string StartTime { get; set; }
            public string Band { get; set; }
            
            public DateTime date { get; set; }

            #endregion
        }

        #endregion
    }
}
