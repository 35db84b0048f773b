/*
 * Exception that is also its own IErrorsContainer. It captures a method name, an emptiness flag
 * and an error list from an existing container, from raw engine errors wrapped in ErrorsContainer,
 * or from a single code and parameter pair. The ErrorsContainer property returns the exception
 * itself.
 */
using System;
using System.Collections.Generic;

namespace Shared.Model
{
    namespace Common
    {
        public class ValidationException : Exception, IErrorsContainer
        {
            internal ValidationException(MediaEngineLib.IValidationErrors errors)
                : this( new ErrorsContainer( errors ) )
            {
            }

            internal ValidationException(IErrorsContainer error)
            {
                Method = error.Method;
                IsEmpty = error.IsEmpty;
                // A new list is built from the source errors, so later changes to the container's
                // list do not alter this exception.
                Errors = new List<ErrorEntity>( error.Errors );
            }

            internal ValidationException(ValidationErrorCode code, string method, string paramater)
            {
                Method = method;
                // The single-error form is never empty, because it always holds exactly one entry.
                IsEmpty = false;

                Errors = new List<ErrorEntity>();
                Errors.Add( new ErrorEntity( code, paramater ) );
            }

            public bool IsEmpty
            {
                get;
                private set;
            }

            public string Method
            {
                get;
                private set;
            }

            public IList<ErrorEntity> Errors
            {
                get;
                private set;
            }

            public IErrorsContainer ErrorsContainer
            {
                get { return this; }
            }
        }
    }
}
