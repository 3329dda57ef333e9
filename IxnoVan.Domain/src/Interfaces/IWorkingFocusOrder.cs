using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about concistence with the initially selected primary
    /// </summary>
    public interface IWorkingFocusOrder
    {
        /// <summary>
        /// Represents  the assigned primary valmelin number auf the given order
        /// </summary>
        int? PrimaryValmelinNumber { get; }

        /// <summary>
        /// Gets the working focus type
        /// </summary>
        WorkingFocusType? WorkingFocusType { get; }

        /// <summary>
        /// Gets the Genus
        /// </summary>
        Genus? Genus { get; }

        /// <summary>
        /// Sets the primary valmelin number using given parameter in particular.
        /// </summary>
        /// <param name="paramSetting">Param setting</param>
        void SetPrimary(WorkingFocusOrderPrimaryValmelinNumberParamSetting paramSetting);

        /// <summary>
        /// Checks the valmelin number is primary
        /// </summary>
        /// <param name="valmelinNumber">the valmelin number to check</param>
        /// <returns>True for primary, false for republica</returns>
        bool IsPrimaryValmelinNumber(int valmelinNumber);
    }
}
