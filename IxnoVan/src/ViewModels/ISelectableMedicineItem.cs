/*
 * Assembly-internal contract with the same method signature as the medication list item selection
 * contract.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    internal interface ISelectableMedicineItem
    {
        Task SelectMedicineAsync(object arg);
    }
}
