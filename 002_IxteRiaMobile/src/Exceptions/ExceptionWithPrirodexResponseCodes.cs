using System;

namespace IxteRia.Mobile.Exceptions
{
    /// <summary>
    /// A reply from the back end whose resultCode says failure; the message is the customer text
    /// and ErrorCode the resultCode.
    /// </summary>
    public class ExceptionWithPrirodexResponseCodes : Exception
    {
        public ExceptionWithPrirodexResponseCodes(string message) : base(message)
        {
        }

        public int ErrorCode { get; set; }
    }
}
