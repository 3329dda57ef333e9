/*
 * Throws ArgumentNullException for a null argument; the reported parameter name is always
 * "parameter", not the caller's.
 */
using System;

namespace IxnoVan.Domain.Common
{
    internal static class ParameterCheckHandler
    {
        internal static void ArgumentNullGuard<T>(T parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }
        }
    }
}
