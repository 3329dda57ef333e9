/*
 * One selectable animal, with id, eartag and name, for label registration.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface ICattleLabelRegistrationSelectionItemEntity
    {
        int Id { get; set; }

        string EartagNumber { get; set; }

        string Name { get; set; }

    }
}
