// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared.
// The engine objects whose setters the model calls keep the validation errors of their last call (IValidationErrors,
// read by the model's ErrorsContainer) and refuse a bad value with a COM error, as the COM server does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MediaEngineLib;

namespace MediaEngineStub
{
    public abstract class StubValidated : IValidationErrors
    {
        readonly List<IValidationError> errors = new List<IValidationError>();

        public IValidationError this[object index] => errors[Convert.ToInt32(index)];
        public int Count => errors.Count;
        public string MethodName { get; private set; } = "";
        public IEnumerator GetEnumerator() => errors.GetEnumerator();

        /// <summary>A setter starts: the errors of the previous call are gone.</summary>
        protected void Begin(string method)
        {
            MethodName = method;
            errors.Clear();
        }

        /// <summary>Refuses the current call: keeps the error and returns the COM error (E_INVALIDARG) to throw.</summary>
        protected Exception Refuse(DVValidationErrorCode code, string parameter)
        {
            errors.Add(new StubValidationError(code, parameter));
            return new COMException(MethodName + ": " + parameter + " " + code, unchecked((int)0x80070057));
        }

        /// <summary>An optional argument of a setter: null (not given) keeps the current value.</summary>
        public static T Arg<T>(object value, T current)
        {
            if (value == null) return current;
            return typeof(T).IsEnum ? (T)Enum.ToObject(typeof(T), value) : (T)Convert.ChangeType(value, typeof(T));
        }
    }

    public class StubValidationError : IValidationError
    {
        public StubValidationError(DVValidationErrorCode errorCode, string parameterName)
        {
            ErrorCode = errorCode;
            ParameterName = parameterName;
        }

        public DVValidationErrorCode ErrorCode { get; }
        public string ParameterName { get; }
    }
}
