using System.Collections.Generic;

namespace ConferenceEngine.Internals.MECommon
{
    /// <summary>
    /// Interface ErrorsContainer implements IErrorsContainer interface. This class
    /// should be extended by any class that wants to use the validation mechanism that
    /// was developed for the conferencing project and the Media Engine.
    /// </summary>
    public interface IErrorsContainer
    {
        /// <summary>
        /// IsEmpty method is used whenever we want to make sure that the errors container 
        /// doesn't contain any validation errors
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Method getter that returns the method in which the validation error occure(d/s)
        /// </summary>
        string Method { get; }

        /// <summary>
        /// This list contains all the errors that have occured in a given operation
        /// </summary>
        IList<ErrorEntity> Errors { get; }
    }

    /// <summary>
    /// This enumeration should be extended to contain any application specific 
    /// errors. The errors listed here last all the way from the where they are created up
    /// to the application
    /// </summary>
    public enum ValidationErrorCode
    {
        EmptyString,
        StringTooLong,
        InvalidSyntax,
        InvalidCharacter,
        IntegerNegative,
        IntegerNonPositive,
        IntegerOutOfRange,
        EnumerationOutOfRange,
        InvalidArgumentType,
        InvalidValue,
        MissingArgument,
        AlreadyExists,
        NullPointer
    }
}
