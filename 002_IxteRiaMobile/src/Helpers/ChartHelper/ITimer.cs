/*
 * Timer abstraction: Start takes an interval and a bool-returning step callback.
 */
using System;

namespace IxteRia.Mobile.Helpers.ChartHelper
{
    public interface ITimer
    {
        void Start(TimeSpan interval, Func<bool> step);
    }
}
