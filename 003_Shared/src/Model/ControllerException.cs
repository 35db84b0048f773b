/*
 * Exception whose only payload is a ControllerErrorCode, set once in the constructor; no message
 * is passed to the base Exception.
 */
using System;

namespace Shared.Model
{
    namespace Common
    {
        public class ControllerException : Exception
        {
            public ControllerErrorCode ErrorCode
            {
                get;
                private set;
            }

            public ControllerException(ControllerErrorCode errorCode)
            {
                ErrorCode = errorCode;
            }
        }
    }
}   // namespace Shared.Model
