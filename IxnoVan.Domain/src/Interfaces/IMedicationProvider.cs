/*
 * Returns the medication list items for one ear tag number and diagnosis id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IMedicationProvider
    {
        Task<IEnumerable<MedicationListItemData>> GetList(string earTagNumber, long diagnosisId);
    }
}
