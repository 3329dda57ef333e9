/*
 * Holds an optional gender with its display name and validity; selecting returns a selection to
 * read these from.
 */
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;

namespace IxnoVan.ViewModels
{
	public interface IGenderSelection
	{
        Gender? SelectedGender { get; }
        string SelectedGenderName { get; }
        bool IsValidGender { get; }
        Task<IGenderSelection> SelectGenderAsync();
    }
}
