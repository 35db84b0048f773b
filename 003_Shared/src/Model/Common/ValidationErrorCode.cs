namespace Shared.Model.Common
{
    /// <summary>
    /// Validation error codes.
    /// </summary>
    public enum ValidationErrorCode
    {
        /// <summary>
        /// The input string is empty.
        /// </summary>
        EmptyString,
        /// <summary>
        /// The string is too long.
        /// </summary>
        StringTooLong,

        /// <summary>
        /// According to the syntax, the input string is not valid.
        /// </summary>
        InvalidSyntax,

        /// <summary>
        /// Invalid character found.
        /// </summary>
        InvalidCharacter,

        /// <summary>
        /// Invalid negative integer input.
        /// </summary>
        IntegerNegative,

        /// <summary>
        /// /Invalid not positive integer.
        /// </summary>
        IntegerNonPositive,

        /// <summary>
        /// Input value is not in the range of start and end value.
        /// </summary>
        IntegerOutOfRange,

        /// <summary>
        /// Value is not in the enumeration.
        /// </summary>
        EnumerationOutOfRange,

        /// <summary>
        /// Wrong type of the input value.
        /// </summary>
        InvalidArgumentType,

        /// <summary>
        /// Wrong value of the input.
        /// </summary>
        InvalidValue,

        /// <summary>
        ///  Missing argument(s).
        /// </summary>
        MissingArgument,

        /// <summary>
        ///  List to add is non-unique.
        /// </summary>
        AlreadyExists,

        /// <summary>
        /// Input value is null.
        /// </summary>
        NullPointer
    }
}
