using System.Collections.Generic;
using MediaEngineLib;

namespace ConferenceEngine.Internals.MECommon
{
    public interface IErrorsContainer
    {
        /// <summary>
        /// This property indicates that there are no validation errors.
        /// </summary>
        /// <value>True indicates that there are no validation errors.</value>
        bool IsEmpty { get; }

        /// <summary>
        /// Return the interface method name.
        /// </summary>
        /// <value>Method name.</value>
        string Method { get; }

        /// <summary>
        /// Return a list of all ValidationErrors.
        /// </summary>
        /// <value>List of all ValidationErrors.</value>
        IList<ErrorEntity> Errors { get; }

    }

    /// <summary>
    /// Exposes validation errors as ErrorEntity objects typed by the kind of error.
    /// </summary>
    public class ErrorsContainer : IErrorsContainer
    {

        private readonly IValidationErrors validationErrors;

        public ErrorsContainer(IValidationErrors errors)
        {

            validationErrors = errors;
        }
        public bool IsEmpty
        {
            // Reads the live count on every access, so the result follows the wrapped errors.
            get { return validationErrors.Count == 0; }
        }

        public string Method
        {
            get { return validationErrors.MethodName; }
        }

        /// <summary>
        /// Builds a new list on each access. Callers that need it more than once should keep the
        /// result.
        /// </summary>
        public IList<ErrorEntity> Errors
        {
            get
            {
                var list = new List<ErrorEntity>();

                // ReSharper disable ForCanBeConvertedToForeach
                // ReSharper disable LoopCanBeConvertedToQuery
                for (int i = 0; i < validationErrors.Count; i++)
                {
                    // Each entry gets its subclass from the runtime type of the error.
                    list.Add(ErrorEntity.CreateTypedErrorEntity(validationErrors[i]));
                }
                // ReSharper restore ForCanBeConvertedToForeach
                // ReSharper restore LoopCanBeConvertedToQuery

                return list;
            }
        }
    }
}
