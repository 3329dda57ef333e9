/*
 * Holds an optional deformation type code with its name; selecting returns an instance to read
 * them from.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IMalformationSelection
    {
        int? SelectedDeformationType { get; }
        string SelectedDeformationTypeName { get; }
        Task<IMalformationSelection> SelectMalformationAsync();
    }
}
