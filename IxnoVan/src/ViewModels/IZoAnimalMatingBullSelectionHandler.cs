/*
 * Selects a bull for a mating registry asynchronously and exposes that bull's ear tag number.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IZoAnimalMatingBullSelectionHandler
    {
        string SelectedBullEarTagNumber { get; }
        Task SelectBullAsync(IInitialZoMatingRegistry registry);
    }
}
