using System;

namespace IxteRia.Mobile.Exceptions
{
    /// <summary>
    /// The sign-in service refused the credentials because the account is locked (IDAAS-21039).
    /// </summary>
    public class AccountLockedException : Exception
    {
        public AccountLockedException() : base("Your account has been locked.")
        {
        }
    }
}
