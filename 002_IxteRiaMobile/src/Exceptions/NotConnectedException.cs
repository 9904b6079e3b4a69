using System;

namespace IxteRia.Mobile.Exceptions
{
    /// <summary>
    /// The device is not connected to the internet.
    /// </summary>
    public class NotConnectedException : Exception
    {
        public NotConnectedException() : base("Please check if your mobile data is switched on or you are connected to a Wi-Fi network.")
        {
        }

        public NotConnectedException(string message) : base(message)
        {
        }
    }
}
