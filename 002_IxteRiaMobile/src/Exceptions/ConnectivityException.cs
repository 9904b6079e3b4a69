using System;

namespace IxteRia.Mobile.Exceptions
{
    /// <summary>
    /// Thrown before a request is sent when the device has no internet access.
    /// </summary>
    public class ConnectivityException : Exception
    {
        public ConnectivityException() : base("Please check if your mobile data is switched on or you are connected to a Wi-Fi network.")
        {
        }
    }
}
