using System;

namespace Services
{
    /// <summary>
    /// A service call the server refused; ExceptionId is the message id to show.
    /// </summary>
    public class PELVIVIOException : Exception
    {
        public string ExceptionId;

        public PELVIVIOException(string exceptionId) : base(exceptionId)
        {
            ExceptionId = exceptionId;
        }
    }
}
