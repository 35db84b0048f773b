/*
 * An integer validation error exposing its allowed range and offending value, read from the
 * wrapped engine error on each access.
 */
namespace Shared.Model.Common
{
    public class IntegerErrorEntity : ErrorEntity
    {
        internal IntegerErrorEntity(MediaEngineLib.IValidationError error)
            :base(error)
        {
            // The cast yields null unless the error implements the integer interface, which
            // CreateTypedErrorEntity checks before calling this constructor.
            this.error = error as MediaEngineLib.IIntegerValidationError;
        }



        readonly MediaEngineLib.IIntegerValidationError error;



        public int MaxValue
        {
            get { return error.MaxValue; }
        }
        public int MinValue
        {
            get { return error.MinValue; }
        }
        public int? Value
        {
            get { return error.Value; }
        }
    }
} // namespace Shared.Model
