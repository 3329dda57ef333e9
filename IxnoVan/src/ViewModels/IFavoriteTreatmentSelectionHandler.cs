/*
 * Keeps the favorite treatment choices, the selected value and an optional index, with async calls
 * to fill the choices and select one.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IFavoriteTreatmentSelectionHandler
    {
        IEnumerable<IFavoriteTreatmentSelection> FavoriteTreatmentSelections { get; }
        SelectedFavoriteTreatmentValue Selected { get; }
        int? SelectedIndex { get; }
        Task InitializeFavoriteTreatmentSelections();
        /// <summary>
        /// Returns an IFavoriteTreatmentSelectionHandler, from which Selected and SelectedIndex can
        /// be read.
        /// </summary>
        Task<IFavoriteTreatmentSelectionHandler> SelectFavoriteTreatmentAsync();
    }
}
