/*
 * Wraps Device.StartTimer with a stop switch. Each Start captures the current
 * CancellationTokenSource, and Stop swaps in a fresh one and cancels the old one. Timers from
 * earlier Starts therefore end at their next tick without invoking the callback, while later
 * Starts run normally.
 */
using System;
using System.Threading;
using Xamarin.Forms;

namespace IxteRia.Mobile.Helpers
{
    public class Timer
    {
        private readonly TimeSpan _timespan;
        private readonly Action _callback;
        private readonly bool _isRecurring;

        private CancellationTokenSource _cancellation;
        private bool _isRunning;

        /// <summary>
        /// Reflects whether Start has been called since the last Stop.
        /// </summary>
        public bool IsRunning => _isRunning;

        public Timer(TimeSpan timespan, Action callback, bool isRecurring = false)
        {
            _timespan = timespan;
            _callback = callback;
            _isRecurring = isRecurring;
            _cancellation = new CancellationTokenSource();
        }

        public void Start()
        {
            // Calling Start twice without Stop runs two timers on the same token, and a single
            // Stop ends both.
            var cts = _cancellation;
            _isRunning = true;
            Device.StartTimer(_timespan, () =>
            {
                if (cts.IsCancellationRequested)
                    return false;

                _callback.Invoke();

                return _isRecurring;
            });
        }

        public void Stop()
        {
            _isRunning = false;
            Interlocked.Exchange(ref _cancellation, new CancellationTokenSource()).Cancel();
        }
        
    }
}
