/*
 * Domain exception for insemination errors that passes its short description, message and inner
 * exception straight to DomainException.
 */
using Taldara.Components.Exceptions;
using System;

namespace IxnoVan.Domain.Exceptions
{
    public class ZoInseminationException : DomainException
    {
        public ZoInseminationException(
                                        string shortDescription,
                                        string message,
                                        Exception innerException) : base(shortDescription, message, innerException)
        {
        }
    }
}
