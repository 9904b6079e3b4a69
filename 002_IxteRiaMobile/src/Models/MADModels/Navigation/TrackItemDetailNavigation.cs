/*
 * Bindable view of one tracked item, such as an order, an appointment or a problem; its stored
 * fields notify bindings through SetProperty. Three values are computed on each read instead of
 * being stored: ChangeAllowed from TrackType and Status, ImageName from TrackType, and
 * HasBeen3Days from ActivityDate compared with the clock. None of these three raises a
 * notification when its inputs change.
 */
using System;
using MvvmHelpers;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels.Navigation
{
    public class TrackItemDetailNavigation : BaseViewModel
    {
        #region Private fields
        private string _title;
        private string _phoneNumber;
        private string _source;
        private string _contactId;
        private string _band;
        private string _header;
        private string _referenceNo;
        private string _description;
        /// <summary>
        /// Holds DateTime.MinValue until it is set, which makes HasBeen3Days true.
        /// </summary>
        private DateTime _activityDate;
        private TrackingItemStatus _status;
        private string _statusText;
        private TrackingItemType _trackType;
        private bool _isPositive;
        /// <summary>
        /// Starts as true; the ChangeAllowed getter works out its result without reading this
        /// field.
        /// </summary>
        private bool _changeAllowed = true;
        private string _startTime;
        private string _endTime;
        #endregion

        #region Public Properties
        public string Title
        {
            get { return _title; }

            set { SetProperty(ref _title, value, nameof(Title)); }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }

            set { SetProperty(ref _phoneNumber, value, nameof(PhoneNumber)); }
        }

        public string Source
        {
            get { return _source; }

            set { SetProperty(ref _source, value, nameof(Source)); }
        }

        public string ContactId
        {
            get { return _contactId; }

            set { SetProperty(ref _contactId, value, nameof(ContactId)); }
        }

        public string Band
        {
            get { return _band; }

            set { SetProperty(ref _band, value, nameof(Band)); }
        }

        public string Header
        {
            get { return _header; }

            set { SetProperty(ref _header, value, nameof(Header)); }
        }

        public string ReferenceNo
        {
            get { return _referenceNo; }

            set { SetProperty(ref _referenceNo, value, nameof(ReferenceNo)); }
        }

        public string Description
        {
            get { return _description; }

            set { SetProperty(ref _description, value, nameof(Description)); }
        }

        public DateTime ActivityDate
        {
            get { return _activityDate; }

            set { SetProperty(ref _activityDate, value, nameof(ActivityDate)); }
        }

        public TrackingItemStatus Status
        {
            get { return _status; }

            set { SetProperty(ref _status, value, nameof(Status)); }
        }


        public string StatusText
        {
            get { return _statusText; }

            set { SetProperty(ref _statusText, value, nameof(StatusText)); }
        }

        public TrackingItemType TrackType
        {
            get { return _trackType; }

            set { SetProperty(ref _trackType, value, nameof(TrackType)); }
        }

        /// <summary>
        /// Stored separately; ChangeAllowed reads the status's own IsPositive and not this flag.
        /// </summary>
        public bool IsPositive
        {
            get { return _isPositive; }

            set { SetProperty(ref _isPositive, value, nameof(IsPositive)); }
        }

        public bool ChangeAllowed
        {
            get
            {

                // Appointments and order tracking always allow a change, whatever their status.
                if (TrackType == TrackingItemType.Appointment || TrackType == TrackingItemType.TrackOrder)
                {
                    return true;
                }
                else
                {
                    // For every other type, a change is allowed only when the status is not
                    // positive, so a positive status gives false.
                    return !Status.IsPositive;
                }
            }
            set { SetProperty(ref _changeAllowed, value, nameof(ChangeAllowed)); }
        }
        public string StartTime
        {
            get { return _startTime; }

            set { SetProperty(ref _startTime, value, nameof(StartTime)); }
        }
        public string ImageName
        {
            get
            {
                // Only problem tracking and order tracking have an icon; any other type, including
                // Appointment, gets an empty string.
                switch (TrackType)
                {
                    case TrackingItemType.ProblemTracking:
                        return "ico_track_problem_tracking.png";
                    case TrackingItemType.TrackOrder:
                        return "ico_track_your_orders.png";
                }
                return string.Empty;
            }
        }

        public string EndTime
        {
            get { return _endTime; }

            set { SetProperty(ref _endTime, value, nameof(EndTime)); }
        }

        public bool HasBeen3Days
        {
            get
            {
                // Compares strictly with local time minus three days: an activity 72 hours and one
                // minute old gives true, and one 71 hours old gives false. The result depends on
                // the clock and is worked out again on every read.
                return ActivityDate < DateTime.Now.AddDays(-3);
            }
        }


        #endregion
    }
}
