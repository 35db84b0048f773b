/*
 * Exception that carries a CSTA errorCode value for callers to inspect.
 */
using System;

namespace ConferenceEngine.Internals.CSTASerializer
{
    internal class CstaException : Exception
    {
        public CstaException(errorCode errorCode)
        {
            this.ErrorCode = errorCode;
        }

        public errorCode ErrorCode { get; private set; }
    }
}
