/*
 * A candidate father bull, identified by eartag and tied to a single insemination date.
 */
using System;

namespace IxnoVan.Domain.DataObjects
{
    public interface IBirthPossibleFatherBull
    {
        int Id { get; set; }

        string EarTagNumber { get; set; }

        string Name { get; set; }

        string BreedCode { get; set; }

        DateTime InseminationDate { get; set; }
    }
}
