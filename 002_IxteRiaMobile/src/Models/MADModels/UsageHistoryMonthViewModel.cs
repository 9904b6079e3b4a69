/*
 * Holds a bindable usage total for one month, together with its unit of measure.
 */
using System;
using MvvmHelpers;

namespace IxteRia.Mobile.Models.MADModels
{
    public class UsageHistoryMonthViewModel : BaseViewModel
    {
        DateTime _monthDate;
        public DateTime MonthDate
        {
            get => _monthDate;
            set => SetProperty(ref _monthDate, value);
        }

        /// <summary>
        /// Derived from MonthDate, ranging from 1 to 12, and raises no notification of its own when
        /// MonthDate changes.
        /// </summary>
        public int MonthNumber => MonthDate.Month;

        /// <summary>
        /// This backing field is public, so writing it directly skips SetProperty and no change is
        /// announced.
        /// </summary>
        public double _usageAmount;

        public double UsageAmount
        {
            get => _usageAmount;
            set => SetProperty(ref _usageAmount, value);

        }

        public string _unitOfMeasure;

        public string UnitOfMeasure
        {
            get => _unitOfMeasure;
            set => SetProperty(ref _unitOfMeasure, value);
        }
    }
}
