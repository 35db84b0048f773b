/*
 * Exception carrying a ConferenceEngineError code in ErrorCode; it sets no message.
 */
using System;
using Shared.Model.Common;

namespace Shared.Model.Conference2
{
    public class ConferenceException : Exception
    {
        /// <summary>
        /// Only the constructor sets this.
        /// </summary>
        public ConferenceEngineError ErrorCode
        {
            get;
            private set;
        }

        public ConferenceException(ConferenceEngineError errorCode)
        {
            this.ErrorCode = errorCode;
        }
    }
}
