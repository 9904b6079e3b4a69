/*
 * A bindable record for one tracked item, carrying its title, phone number, source, contact,
 * reference, description, time band and times, activity date, status and type. Most setters notify
 * through SetProperty. ChangeAllowed, ImageName and HasBeen3Days instead compute their values from
 * TrackType, Status and ActivityDate on each read.
 */
using System;
using MvvmHelpers;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
	public class TrackItemDetailNavigation : BaseViewModel
	{
		string _title;
		public string Title
		{
			get => _title;
			set => SetProperty(ref _title, value);
		}

		string _phoneNumber;
		public string PhoneNumber
		{
			get => _phoneNumber;
			set => SetProperty(ref _phoneNumber, value);
		}

		string _source;
		public string Source
		{
			get => _source;
			set => SetProperty(ref _source, value);
		}

		string _contactId;
		public string ContactId
		{
			get => _contactId;
			set => SetProperty(ref _contactId, value);
		}

		string _band;
		public string Band
		{
			get => _band;
			set => SetProperty(ref _band, value);
		}

		string _header;
		public string Header
		{
			get => _header;
			set => SetProperty(ref _header, value);
		}

        string _referenceNo;
		public string ReferenceNo
		{
			get => _referenceNo;
			set => SetProperty(ref _referenceNo, value);
		}

		string _description;
		public string Description
		{
			get => _description;
			set => SetProperty(ref _description, value);
		}

		DateTime _activityDate;
		public DateTime ActivityDate
		{
			get => _activityDate;
			set => SetProperty(ref _activityDate, value);
		}

		TrackingItemStatus _status;
		public TrackingItemStatus Status
		{
			get => _status;
			set => SetProperty(ref _status, value);
		}

		string _statusText;
		public string StatusText
		{
			get => _statusText;
			set => SetProperty(ref _statusText, value);
		}

		TrackingItemType _trackType;
		public TrackingItemType TrackType
		{
			get => _trackType;
			set => SetProperty(ref _trackType, value);
		}

		/// <summary>
		/// IsPositive is stored on its own, separate from Status.IsPositive, which is what
		/// ChangeAllowed reads.
		/// </summary>
		bool _isPositive;
		public bool IsPositive
		{
			get => _isPositive;
			set => SetProperty(ref _isPositive, value);
		}

        /// <summary>
        /// The getter reads only TrackType and Status, not _changeAllowed. A change is allowed for
        /// faults and orders, or for any item whose Status.IsPositive is false. Setting the
        /// property stores the field and raises a notification, but changing TrackType or Status
        /// raises nothing for ChangeAllowed.
        /// </summary>
        bool _changeAllowed = true;
        public bool ChangeAllowed
        {
            get => TrackType == TrackingItemType.Fault || TrackType == TrackingItemType.Order || !Status.IsPositive;
            set => SetProperty(ref _changeAllowed, value);
        }

		string _startTime;
		public string StartTime
		{
			get => _startTime;
			set => SetProperty(ref _startTime, value);
		}

		/// <summary>
		/// Assurance maps to the problem-tracking icon and Order maps to the orders icon. Every
		/// other type, Fault included, gets an empty string.
		/// </summary>
		public string ImageName
		{
			get
			{
				switch(TrackType)
				{
					case TrackingItemType.Assurance:
						return "ico_track_problem_tracking.png";
					case TrackingItemType.Order:
						return "ico_track_your_orders.png";
				}
				return String.Empty;
			}
		}

		string _endTime;
		public string EndTime
		{
			get => _endTime;
			set => SetProperty(ref _endTime, value);
		}

		/// <summary>
		/// Compares against the local time three days back, on every read. An activity 80 hours old
		/// gives true, while one exactly 72 hours old gives false because the comparison is strict.
		/// </summary>
		public bool HasBeen3Days => ActivityDate < DateTime.Now.AddDays(-3);
	}
}
