// Stand-in for the Microsoft.AppCenter.Analytics package: an event is a console line, nothing is recorded.
using System;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name)
        {
            Console.WriteLine($"[AppCenter] Analytics event: {name}");
        }
    }
}
