using System;
using IxteRia.Mobile.Helpers;

namespace IxteRia.Mobile.Exceptions
{
    /// <summary>
    /// An error whose message is fit to show the customer as it stands.
    /// </summary>
    public class FriendlyPrirodexException : Exception
    {
        public FriendlyPrirodexException() : base(Constants.FRIENDLY_ERROR_MESSAGE)
        {
        }

        public FriendlyPrirodexException(string message) : base(message)
        {
        }
    }
}
