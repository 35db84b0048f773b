/*
 * Wraps validation errors reported by the media engine, or locally built code and parameter pairs,
 * behind one model type with engine codes translated to the program's own ValidationErrorCode.
 * CreateTypedErrorEntity is the entry point for engine errors: it picks StringErrorEntity or
 * IntegerErrorEntity from the interfaces the error implements, so callers can downcast for the
 * extra details. Instances built from a code and parameter hold no engine error, and their
 * properties fall back to the stored values.
 */
namespace Shared.Model.Common
{
    public class ErrorEntity
    {
        /// <summary>
        /// The string interface is tested first, so an error implementing both the string and
        /// integer interfaces becomes a StringErrorEntity. Anything else becomes a plain
        /// ErrorEntity.
        /// </summary>
        public static ErrorEntity CreateTypedErrorEntity(MediaEngineLib.IValidationError error)
        {
            if (error is MediaEngineLib.IStringValidationError)
            {
                return new StringErrorEntity(error);
            }
            else if (error is MediaEngineLib.IIntegerValidationError)
            {
                return new IntegerErrorEntity(error);
            }
            else
            {
                return new ErrorEntity(error);
            }
        }

        protected ErrorEntity(MediaEngineLib.IValidationError error)
        {
            this.error = error;
        }

        /// <summary>
        /// Builds an entity without an engine error; ErrorCode and ParameterName then return these
        /// values, and errorType reports GenericError.
        /// </summary>
        internal ErrorEntity(ValidationErrorCode code, string param)
        {
            this.errorCode = code;
            this.parameter = param;
        }



        /// <summary>
        /// Null for entities built from a code and parameter; every property checks this field
        /// first.
        /// </summary>
        readonly MediaEngineLib.IValidationError error;

        readonly ValidationErrorCode errorCode;
        readonly string parameter;



        public enum ErrorType { StringError, IntegerError, GenericError };

        /// <summary>
        /// Computed from the wrapped error on every read, matching the choice made by
        /// CreateTypedErrorEntity. A null error fails both tests and yields GenericError.
        /// </summary>
        public ErrorType errorType
        {
            get
            {
                if(error is MediaEngineLib.IStringValidationError)
                    return ErrorType.StringError;
                else if(error is MediaEngineLib.IIntegerValidationError)
                    return ErrorType.IntegerError;
                else
                    return ErrorType.GenericError;
            }
        }

        /// <summary>
        /// An engine error is translated on each read; the stored code is used only when there is
        /// no engine error.
        /// </summary>
        public ValidationErrorCode ErrorCode
        {
            get
            {
                if (error != null)
                    return getValidationErrorCode(error.ErrorCode);
                else
                    return errorCode;
            }
        }

        /// <summary>
        /// Engine errors supply the name directly; otherwise the parameter passed to the internal
        /// constructor is returned.
        /// </summary>
        public string ParameterName
        {
            get
            {
                if (error != null)
                    return error.ParameterName;
                else
                    return parameter;
            }
        }



        /// <summary>
        /// Maps each engine code one to one. Any value not listed falls into the default and also
        /// maps to NullPointer, so after translation it cannot be told apart from DVVE_NullPointer.
        /// </summary>
        public static ValidationErrorCode getValidationErrorCode(MediaEngineLib.DVValidationErrorCode code)
        {
            switch(code)
            {
                case MediaEngineLib.DVValidationErrorCode.DVVE_EmptyString: return ValidationErrorCode.EmptyString;
                case MediaEngineLib.DVValidationErrorCode.DVVE_StringTooLong: return ValidationErrorCode.StringTooLong;
                case MediaEngineLib.DVValidationErrorCode.DVVE_InvalidSyntax: return ValidationErrorCode.InvalidSyntax;
                case MediaEngineLib.DVValidationErrorCode.DVVE_InvalidCharacter: return ValidationErrorCode.InvalidCharacter;
                case MediaEngineLib.DVValidationErrorCode.DVVE_IntegerNegative: return ValidationErrorCode.IntegerNegative;
                case MediaEngineLib.DVValidationErrorCode.DVVE_IntegerNonPositive: return ValidationErrorCode.IntegerNonPositive;
                case MediaEngineLib.DVValidationErrorCode.DVVE_IntegerOutOfRange: return ValidationErrorCode.IntegerOutOfRange;
                case MediaEngineLib.DVValidationErrorCode.DVVE_EnumerationOutOfRange: return ValidationErrorCode.EnumerationOutOfRange;
                case MediaEngineLib.DVValidationErrorCode.DVVE_InvalidArgumentType: return ValidationErrorCode.InvalidArgumentType;
                case MediaEngineLib.DVValidationErrorCode.DVVE_InvalidValue: return ValidationErrorCode.InvalidValue;
                case MediaEngineLib.DVValidationErrorCode.DVVE_MissingArgument: return ValidationErrorCode.MissingArgument;
                case MediaEngineLib.DVValidationErrorCode.DVVE_AlreadyExists: return ValidationErrorCode.AlreadyExists;
                case MediaEngineLib.DVValidationErrorCode.DVVE_NullPointer: return ValidationErrorCode.NullPointer;

                default: return ValidationErrorCode.NullPointer;
            }
        }
    }
} // namespace Shared.Model
