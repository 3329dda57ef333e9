/*
 * A cattle label sector identified by an integer key, with a name.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface ICattleLabelSectorEntity
    {
        int Key { get; set; }

        string Name { get; set; }
    }
}
