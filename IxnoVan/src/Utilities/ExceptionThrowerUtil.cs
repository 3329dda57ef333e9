using System;
using System.Net;
using System.Runtime.ExceptionServices;
using Taldara.Components.Exceptions;

namespace IxnoVan.Utilities
{
    public class ExceptionThrowerUtil : IExceptionThrowerUtil
    {
        /// <summary>
        /// Walks the inner-exception chain from the outermost: the first domain, version, timeout or
        /// network exception is rethrown as is and the first WebException is wrapped in a
        /// NetworkException; else the given exception is rethrown. Null returns without throwing.
        /// </summary>
        public virtual void ThrowSpecificExceptions(Exception exception)
        {
            for (var inner = exception; inner != null; inner = inner.InnerException)
            {
                if (inner is DomainException || inner is InvalidVersionBuildException || inner is TimeoutException || inner is NetworkException)
                    ExceptionDispatchInfo.Capture(inner).Throw();
                if (inner is WebException webException)
                    throw new NetworkException(webException);
            }

            if (exception != null)
                ExceptionDispatchInfo.Capture(exception).Throw();
        }
    }
}
