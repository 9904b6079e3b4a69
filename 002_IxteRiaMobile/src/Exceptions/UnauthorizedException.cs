using System;

namespace IxteRia.Mobile.Exceptions
{
    /// <summary>
    /// The sign-in service rejected the user name or password; the message is shown to the user.
    /// </summary>
    public class UnauthorizedException : Exception
    {
        public UnauthorizedException(string message) : base(message)
        {
        }
    }
}
