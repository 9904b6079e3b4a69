/*
 * Event arguments carrying a single IsConnected flag for connectivity-change notifications.
 */
using System;

namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }
}
