/*
 * Describes one SIM in a multi-SIM list: its plan name, number, status as an enum and as display
 * text, and whether it is the primary card. Each setter notifies through SetProperty.
 */
using MvvmHelpers;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
    public class MultiSimCardModel : BaseViewModel
    {
        string _planName;
        public string PlanName
        {
            get => _planName;
            set => SetProperty(ref _planName, value);
        }

        string _msisdn;
        public string Msisdn
        {
            get => _msisdn;
            set => SetProperty(ref _msisdn, value);
        }

        MultiSimStatus _status;
        public MultiSimStatus Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        /// <summary>
        /// StatusName is stored separately from Status, and nothing here keeps the two in step, so
        /// callers must set both.
        /// </summary>
        string _statusName;
        public string StatusName
        {
            get => _statusName;
            set => SetProperty(ref _statusName, value);
        }

        bool _isPrimary;
        public bool IsPrimary
        {
            get => _isPrimary;
            set => SetProperty(ref _isPrimary, value);
        }
    }
}
