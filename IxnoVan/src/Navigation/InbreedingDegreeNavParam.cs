/*
 * Immutable ear tag number and animal name that fail fast: a null for either one throws
 * ArgumentNullException, while empty strings are accepted.
 */
using System;

namespace IxnoVan.Navigation
{
    public class InbreedingDegreeNavParam
    {
        public InbreedingDegreeNavParam(string earTagNumber, string name)
        {
            EarTagNumber = earTagNumber ?? throw new ArgumentNullException(nameof(earTagNumber));
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        public string EarTagNumber { get; }
        public string Name { get; }

    }
}
