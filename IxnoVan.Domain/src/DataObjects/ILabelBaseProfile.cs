/*
 * Holds one nullable integer key for a label base profile.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface ILabelBaseProfile
    {
        int? ProfileKey { get; set; }
    }
}
