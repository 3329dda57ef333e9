/*
 * Picks a birth process asynchronously and exposes it as a nullable value and a display name. The
 * select method returns an IBirthProcessSelection.
 */
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;

namespace IxnoVan.ViewModels
{
    public interface IBirthProcessSelection
    {
        BirthProcess? SelectedBirthProcess { get; }
        string SelectedBirthProcessName { get; }
        Task<IBirthProcessSelection> SelectBirthProcessAsync();
    }
}
