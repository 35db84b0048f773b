/*
 * Wraps media engine validation errors as public error entities.
 * ErrorEntity.CreateTypedErrorEntity picks the subclass from the error's interface. String errors
 * expose value, length limit, emptiness rule and offset; integer errors expose range and value;
 * anything else stays a plain ErrorEntity. An entity can also be built from a code and a parameter
 * name with no underlying error.
 */
using MediaEngineLib;

namespace ConferenceEngine.Internals.MECommon
{
    public class IntegerErrorEntity : ErrorEntity
    {
        private readonly IIntegerValidationError error;
        /// <summary>
        /// Expects an IIntegerValidationError, which the factory guarantees. With any other error
        /// the cast yields null and every getter throws NullReferenceException.
        /// </summary>
        internal IntegerErrorEntity(IValidationError error) : base(error){
            this.error = error as IIntegerValidationError;
        }

        public int MaxValue
        {
            get { return error.MaxValue; }
        }

        public int MinValue
        {
            get { return error.MinValue; }
        }

        /// <summary>
        /// Passed through from the underlying error and may be null.
        /// </summary>
        public int? Value
        {
            get { return error.Value; }
        }
    }

    public class StringErrorEntity : ErrorEntity
    {
        private readonly IStringValidationError error;

        internal StringErrorEntity(IValidationError error) : base(error)
        {
            // Same precondition as IntegerErrorEntity: the factory passes only string validation
            // errors here.
            this.error = error as IStringValidationError;
        }

        public string Value
        {
            get { return error.Value; }
        }

        public int MaxLength
        {
            get { return error.MaxLength; }
        }

        public bool MustBeNonEmpty
        {
            get { return error.MustBeNonEmpty; }
        }

        public int Offset
        {
            get { return error.Offset; }
        }
    }

    public class ErrorEntity
    {

        private readonly IValidationError error;
        private readonly ValidationErrorCode errorCode;
        private readonly string parameter;


        /// <summary>
        /// String is tested before integer, so an error implementing both interfaces becomes a
        /// StringErrorEntity. errorType follows the same order, so it agrees with the subclass
        /// chosen.
        /// </summary>
        public static ErrorEntity CreateTypedErrorEntity(IValidationError error)
        {
            if (error is IStringValidationError)
            {
                return new StringErrorEntity(error);
            }

            if (error is IIntegerValidationError)
            {
                return new IntegerErrorEntity(error);
            }

            return new ErrorEntity(error);
        }

        /// <summary>
        /// Protected, so outside code goes through the factory. errorCode and parameter keep their
        /// defaults on this path.
        /// </summary>
        protected ErrorEntity(IValidationError error)
        {

            this.error = error;
        }

        /// <summary>
        /// Leaves error null. ErrorCode and ParameterName then return the stored values, and
        /// errorType reports GenericError.
        /// </summary>
        internal ErrorEntity(ValidationErrorCode code, string param)
        {
            errorCode = code;
            parameter = param;
        }

        public ErrorType errorType
        {
            get
            {
                if (error is IStringValidationError)
                {
                    return ErrorType.StringError;
                }

                if (error is IIntegerValidationError)
                {
                    return ErrorType.IntegerError;
                }

                return ErrorType.GenericError;
            }
        }

        public ValidationErrorCode ErrorCode
        {
            // A wrapped error has its code translated on every read through
            // getValidationErrorCode.
            get { return error == null ? errorCode : getValidationErrorCode(error.ErrorCode); }
        }

        public string ParameterName
        {
            get { return error == null ? parameter : error.ParameterName; }
        }

        /// <summary>
        /// Maps each media engine code to the public code of the same name. Any unlisted value
        /// falls back to NullPointer, the same as DVVE_NullPointer.
        /// </summary>
        public static ValidationErrorCode getValidationErrorCode(DVValidationErrorCode code)
        {
            switch (code)
            {
                case DVValidationErrorCode.DVVE_EmptyString:
                    return ValidationErrorCode.EmptyString;
                case DVValidationErrorCode.DVVE_StringTooLong:
                    return ValidationErrorCode.StringTooLong;
                case DVValidationErrorCode.DVVE_InvalidSyntax:
                    return ValidationErrorCode.InvalidSyntax;
                case DVValidationErrorCode.DVVE_InvalidCharacter:
                    return ValidationErrorCode.InvalidCharacter;
                case DVValidationErrorCode.DVVE_IntegerNegative:
                    return ValidationErrorCode.IntegerNegative;
                case DVValidationErrorCode.DVVE_IntegerNonPositive:
                    return ValidationErrorCode.IntegerNonPositive;
                case DVValidationErrorCode.DVVE_IntegerOutOfRange:
                    return ValidationErrorCode.IntegerOutOfRange;
                case DVValidationErrorCode.DVVE_EnumerationOutOfRange:
                    return ValidationErrorCode.EnumerationOutOfRange;
                case DVValidationErrorCode.DVVE_InvalidArgumentType:
                    return ValidationErrorCode.InvalidArgumentType;
                case DVValidationErrorCode.DVVE_InvalidValue:
                    return ValidationErrorCode.InvalidValue;
                case DVValidationErrorCode.DVVE_MissingArgument:
                    return ValidationErrorCode.MissingArgument;
                case DVValidationErrorCode.DVVE_AlreadyExists:
                    return ValidationErrorCode.AlreadyExists;
                case DVValidationErrorCode.DVVE_NullPointer:
                    return ValidationErrorCode.NullPointer;
                default:
                    return ValidationErrorCode.NullPointer;
            }
        }

        public enum ErrorType
        {
            StringError,
            IntegerError,
            GenericError
        }

    }
}
