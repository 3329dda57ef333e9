/*
 * Asynchronously returns the label base profile, taking no arguments.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILabelBaseProfileManager
    {
        Task<ILabelBaseProfile> GetProfileAsync();
    }
}
