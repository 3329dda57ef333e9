using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Enums;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Deformationprovider that provides the types.
    /// </summary>
    public interface IDeformationProvider
    {
        /// <summary>
        /// Gets the deformation types that can be chosen when reporting a deformation.
        /// </summary>
        Task<IEnumerable<DeformationType>> GetTypesAsync();
    }
}
