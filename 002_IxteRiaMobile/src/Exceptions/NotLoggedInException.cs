using System;

namespace IxteRia.Mobile.Exceptions
{
    /// <summary>
    /// A protected resource was asked for but the user's sign-in is no longer accepted.
    /// </summary>
    public class NotLoggedInException : Exception
    {
        public NotLoggedInException() : base("Please log in to continue using post login features.")
        {
        }
    }
}
