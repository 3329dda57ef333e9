/*
 * Defines the exception thrown when a guest role is required.
 */
using System;

namespace IxnoVan.Domain.Managers
{
    public class GuestRoleMissingException : Exception
    {
        public GuestRoleMissingException() 
        {
        }
    }
}
