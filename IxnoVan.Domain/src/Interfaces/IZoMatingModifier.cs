using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Modifies an existing mating through its registration object.
    /// </summary>
    public interface IZoMatingModifier
    {
        /// <summary>
        /// Modifies the IZoMatingRegistry interface object asynchronously
        /// </summary>
        /// <param name="zoMatingRegistry">Mating registration object</param>
        Task ModifyZoMatingAsync(IZoMatingRegistry zoMatingRegistry);
    }
}
