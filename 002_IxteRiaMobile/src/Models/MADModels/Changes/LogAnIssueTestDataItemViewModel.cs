/*
 * Bindable state for one diagnostic test row: its type, text, timing, progress, outcome and busy
 * and completed flags, each stored through SetProperty so bindings update. ExtraExecutionTime is
 * the only derived value.
 */
using System;
using MvvmHelpers;

namespace IxteRia.Mobile.Models.MADModels.Changes
{
    public class LogAnIssueTestDataItemViewModel : BaseViewModel
    {
        #region Private fields
        private string _testType;
        private string _description;
        private int _executionTime;
        /// <summary>
        /// The setter enforces no range on this value.
        /// </summary>
        private double _loadingPercentage;
        private string _interactionStatus;
        private string _probableRootCause;
        /// <summary>
        /// Holds DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime _executionDateTime;
        private bool _completed;
        private bool _busy;
        #endregion

        public string TestType
        {
            get { return _testType; }

            set { SetProperty(ref _testType, value, nameof(TestType)); }
        }

        public string Description
        {
            get { return _description; }

            set { SetProperty(ref _description, value, nameof(Description)); }
        }

        public int ExecutionTime
        {
            get { return _executionTime; }

            set { SetProperty(ref _executionTime, value, nameof(ExecutionTime)); }
        }

        /// <summary>
        /// Computed as ExecutionTime times 1.2, then cast to int, which truncates toward zero: 7
        /// gives 8.4 and returns 8. Setting ExecutionTime raises no notification for this property,
        /// so a binding to it reads the new value only when it queries it again.
        /// </summary>
        public int ExtraExecutionTime 
        {
            get
            {
                return (int)(ExecutionTime * 1.2);
            }
        }

        public double LoadingPercentage
        {
            get
            {
                return _loadingPercentage;
            }

            set
            {
                SetProperty(ref _loadingPercentage, value, nameof(LoadingPercentage));
            }
        }


        public string InteractionStatus
        {
            get
            {
                return _interactionStatus;
            }

            set
            {
                SetProperty(ref _interactionStatus, value, nameof(InteractionStatus));
            }
        }

        public string ProbableRootCause
        {
            get { return _probableRootCause; }

            set { SetProperty(ref _probableRootCause, value, nameof(ProbableRootCause)); }
        }

        public DateTime ExecutionDateTime
        {
            get
            {
                return _executionDateTime;
            }

            set
            {
                SetProperty(ref _executionDateTime, value, nameof(ExecutionDateTime));
            }
        }

        public bool Completed
        {
            get { return _completed; }

            set { SetProperty(ref _completed, value, nameof(Completed)); }
        }

        /// <summary>
        /// Busy and Completed are separate flags, and nothing here stops both from being true.
        /// </summary>
        public bool Busy
        {
            get { return _busy; }

            set { SetProperty(ref _busy, value, nameof(Busy)); }
        }
    }
}
