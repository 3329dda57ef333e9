/*
 * Selects a medicine from an untyped argument, asynchronously.
 */
using System.Threading.Tasks;
using IxnoVan.ViewModels;

namespace IxnoVan.ViewModels
{
    public interface IMedicationListItemSelectable
    {
        Task SelectMedicineAsync(object arg);
    }
}
