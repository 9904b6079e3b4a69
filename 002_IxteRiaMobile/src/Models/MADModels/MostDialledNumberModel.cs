/*
 * Two bindable records of call statistics. One holds a dialled number with its call count and
 * amount. The other holds a single voice call with its numbers, date, duration and amount. Every
 * setter uses SetProperty, so bound views refresh only when a value changes.
 */
using System;
using MvvmHelpers;

namespace IxteRia.Mobile.Models.MADModels
{
    public class MostDialledNumberModel:BaseViewModel
    {
        string _toPhoneNumber;
        public string ToPhoneNumber
        {
            get { return _toPhoneNumber; }
            set
            {
                SetProperty(ref _toPhoneNumber, value);
            }
        }

        /// <summary>
        /// NumberOfCalls and Amount are stored as given; neither is computed from the other.
        /// </summary>
        int _numberOfCalls;
        public int NumberOfCalls
        {
            get { return _numberOfCalls; }
            set
            {
                SetProperty(ref _numberOfCalls, value);
            }
        }

        double _amount;
        public double Amount
        {
            get { return _amount; }
            set
            {
                SetProperty(ref _amount, value);
            }
        }
    }

    /// <summary>
    /// Duration is kept as text, unlike Amount and OnDate, so nothing here can sort or total it
    /// numerically.
    /// </summary>
    public class LongestVoiceCallModel:BaseViewModel
    {
        string _duration;
        public string Duration
        {
            get { return _duration; }
            set
            {
                SetProperty(ref _duration, value);
            }
        }

        string _toPhoneNumber;
        public string ToPhoneNumber
        {
            get { return _toPhoneNumber; }
            set
            {
                SetProperty(ref _toPhoneNumber, value);
            }
        }

        string _fromPhoneNumber;
        public string FromPhoneNumber
        {
            get { return _fromPhoneNumber; }
            set
            {
                SetProperty(ref _fromPhoneNumber, value);
            }
        }

        DateTime _onDate;
        public DateTime OnDate
        {
            get { return _onDate; }
            set
            {
                SetProperty(ref _onDate, value);
            }
        }

        double _amount;
        public double Amount
        {
            get { return _amount; }
            set
            {
                SetProperty(ref _amount, value);
            }
        }
    }
}
