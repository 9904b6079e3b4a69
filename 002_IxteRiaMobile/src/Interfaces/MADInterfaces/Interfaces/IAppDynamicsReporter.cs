using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    /// <summary>
    /// BeginRequest returns an opaque tracker object that must be handed back to EndRequest to
    /// close the same measurement; Fetch is a tracked GET that returns the body as a string.
    /// </summary>
    public interface IAppDynamicsReporter
    {
        /// <summary>
        /// Signals the begin of a HTTP request and measures/reports when it will end.
        /// </summary>        
        Object BeginRequest(String URL, String CallingClass, String MethodName);

        /// <summary>
        /// End a tracked HTTP request
        /// </summary>
        void EndRequest(Object RequestTracker, int StatusCode, Object Error,
           IEnumerable<KeyValuePair<string, IEnumerable<string>>> Headers);

        /// <summary>
        /// Tracked HTTP GET.
        /// The first parameter is always a URL.
        /// </summary>
        Task<String> Fetch(Uri uri);
    }
}
