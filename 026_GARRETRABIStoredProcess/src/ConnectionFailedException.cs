/*
 * Exception that wraps an underlying error together with a descriptive message.
 */
using System;

namespace GARRETRA.BI.StoredProcess
{
    public class ConnectionFailedException : Exception
    {
        public ConnectionFailedException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
