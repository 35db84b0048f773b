using System.Collections.Generic;

namespace ConferenceEngine.Internals.MECommon
{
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
