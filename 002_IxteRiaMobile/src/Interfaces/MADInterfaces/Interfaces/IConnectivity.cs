/*
 * Contract for a disposable connectivity service that reports whether it is connected, the
 * connection types and the bandwidths. It probes hosts with millisecond timeouts and raises
 * ConnectivityChanged through the delegate declared below.
 */
using System;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    public interface IConnectivityService : IDisposable
    {
        bool IsConnected { get; }
        Task<bool> IsReachable(string host, int msTimeout = 5000);
        /// <summary>
        /// Unless the caller overrides them, the probe uses port 80 and a 5000 ms timeout.
        /// </summary>
        Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000);
        IEnumerable<ConnectionType> ConnectionTypes { get; }
        IEnumerable<ulong> Bandwidths { get; }

        event ConnectivityChangedEventHandler ConnectivityChanged;
    }

    public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);
}
