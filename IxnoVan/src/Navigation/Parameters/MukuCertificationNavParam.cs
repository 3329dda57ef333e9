/*
 * Immutable ear tag number, name and optional birth date for the certificate page; BirthDate is
 * nullable, so a missing date travels as null rather than as a placeholder value.
 */
using System;

namespace IxnoVan.Navigation.Parameters
{
    public class MukuCertificationNavParam
    {
        public MukuCertificationNavParam(string eartagNumber,
                                         string name,
                                         DateTime? birthDate)
        {
            EartagNumber = eartagNumber;
            Name = name;
            BirthDate = birthDate;
        }

        public string EartagNumber { get; }

        public string Name { get; }

        public DateTime? BirthDate { get; }
    }
}
