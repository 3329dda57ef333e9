/*
 * Exposes the animal data of a foreign animal for display.
 */
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IForeignAnimalDataPresentation
    {
        AnimalData CattleData { get; }
    }
}
