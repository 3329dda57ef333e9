/*
 * An exception type that adds nothing beyond passing its message to Exception.
 */
using System;

namespace IxnoVan.Webservice.Exceptions
{
    public class InvalidMedicineCodeException : Exception
    {
        public InvalidMedicineCodeException(string message) : base(message)
        {

        }
    }
}
