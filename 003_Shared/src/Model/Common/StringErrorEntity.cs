/*
 * A string validation error exposing the engine's value, length limit, non-empty rule and offset,
 * read from the wrapped error on each access.
 */
namespace Shared.Model.Common
{
    public class StringErrorEntity : ErrorEntity
    {
        readonly MediaEngineLib.IStringValidationError error;

        internal StringErrorEntity(MediaEngineLib.IValidationError error)
            : base(error)
        {
            // The cast yields null unless the error implements the string interface.
            // CreateTypedErrorEntity checks this before calling, and every property reads through
            // this field.
            this.error = error as MediaEngineLib.IStringValidationError;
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
} // namespace Shared.Model
