using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Represents the current valmelin number selection status
    /// </summary>
    public interface IValmelinNumberSelectionStatus
    {
        /// <summary>
        /// Gets the currently selected valmelin number
        /// </summary>
        int? CurrentValmelinNumber { get; set; }

        /// <summary>
        /// Gets wheater the current selection is primary or republica
        /// </summary>
        bool IsCurrentValmelinNumberPrimary { get; }

        /// <summary>
        /// Gets the current working focus type, whether it is LL or VD
        /// </summary>
        WorkingFocusType? WorkingFocusType { get; }

        /// <summary>
        /// Gets the currently genus selection
        /// </summary>
        Genus? CurrentGenus { get; }

        /// <summary>
        /// Gets the available genera of the current selection
        /// </summary>
        IEnumerable<Genus> Genera { get; }

        /// <summary>
        /// Indicates whether any zo-membership is available
        /// </summary>
        bool HasZoMembership { get; }

        /// <summary>
        /// Gets the ZoMemberships
        /// </summary>
        IEnumerable<ZoMembership> ZoMemberships { get; }

        /// <summary>
        /// Initializes the ValmelinNumberSelectionStatus asynchronously
        /// </summary>
        /// <returns>Returns the task</returns>
        Task InitAsync();

        /// <summary>
        /// Gets the working focus type based on the foreign animal flag
        /// </summary>
        /// <param name="foreignAnimal">Is foreign animal</param>
        /// <returns>Override working focus type</returns>
        WorkingFocusType GetWorkingFocusType(bool foreignAnimal);

        /// <summary>
        /// Sets the status of the valmelin number selection
        /// </summary>
        /// <param name="workingFocusSelection">Current selection</param>
        Task SetStatusAsync(WorkingFocusSelection workingFocusSelection);
    }
}
