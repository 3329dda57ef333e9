/*
 * Single hook that receives an exception so that specific exceptions can be thrown from it.
 */
using System;

namespace IxnoVan.Utilities
{
    public interface IExceptionThrowerUtil
    {
        void ThrowSpecificExceptions(Exception exception);
    }
}
