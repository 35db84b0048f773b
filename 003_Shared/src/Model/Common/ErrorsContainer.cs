/*
 * Adapts the engine's validation error collection to IErrorsContainer, reading the count and
 * method name straight from it on each access.
 */
using System.Collections.Generic;

namespace Shared.Model.Common
{
    public class ErrorsContainer : IErrorsContainer
    {
        readonly MediaEngineLib.IValidationErrors validationErrors;

        public ErrorsContainer(MediaEngineLib.IValidationErrors errors)
        {
            this.validationErrors = errors;
        }

        public bool IsEmpty
        {
            get
            {
                return validationErrors.Count == 0;
            }
        }

        public string Method
        {
            get
            {
                return validationErrors.MethodName;
            }
        }

        /// <summary>
        /// Builds a new list on every read, with one typed entity per engine error in index order,
        /// each made through CreateTypedErrorEntity. An empty collection gives an empty list.
        /// </summary>
        public IList<Common.ErrorEntity> Errors
        {
            get 
            {
                IList<Common.ErrorEntity> vec = new List<Common.ErrorEntity>();

                for (int nErrorIndex = 0; nErrorIndex < validationErrors.Count; ++nErrorIndex)
                {
                    vec.Add(Common.ErrorEntity.CreateTypedErrorEntity(validationErrors[nErrorIndex]));
                }

                return vec;
            }
        }
    }
} // namespace Shared.Model
