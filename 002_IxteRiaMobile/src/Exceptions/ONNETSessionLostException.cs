using System;

namespace IxteRia.Mobile.Exceptions
{
    /// <summary>
    /// The ONNET gateway session was lost and could not be created again within the retries.
    /// </summary>
    public class ONNETSessionLostException : Exception
    {
        public ONNETSessionLostException(string message) : base(message)
        {
        }
    }
}
