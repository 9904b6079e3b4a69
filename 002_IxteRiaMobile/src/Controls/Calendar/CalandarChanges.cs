/*
 * Bit flags for changed calendar settings; All combines all three.
 */
using System;

namespace IxteRia.Mobile.Controls.Calendar
{
    [Flags]
    public enum CalandarChanges
    {
        MaxMin = 1,
        StartDate = 2,
        StartDay = 4,
        All = 7
    }
}
