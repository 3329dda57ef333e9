/*
 * Exposes the own-or-foreign page status for an animal.
 */
using IxnoVan.Enums;

namespace IxnoVan.ViewModels
{
    public interface IOwnOrForeignStatusPresentation
    {
        AnimalFarmOwnForeignPageStatus OwnForeignPageStatus { get; }
    }
}
