/*
 * Records a treatment for one eartag on a diagnosis date, based on a saved favorite, with remarks.
 */
using System;

namespace IxnoVan.Domain.DataObjects
{
    public interface ITreatmentFromFavorites
    {
        string EarTagNumber { get; set; }

        DateTime DiagnosisDate { get; set; }

        long FavoriteId { get; set; }

        string Remarks { get; set; }
    }
}
