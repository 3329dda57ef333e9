/*
 * Extends the favorites treatment contract with a name, a diagnosis date range, and commands to
 * pick a favorite treatment and save it.
 */
using System;
using System.Windows.Input;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface ITreatmentFromFavoritesViewModel : ITreatmentFromFavorites
    {
        string Name { get; }
        DateTime MaxDiagnosisDate { get; }
        DateTime MinDiagnosisDate { get; }
        ICommand SelectFavoriteTreatmentCommand { get; }
        ICommand SaveTreatmentFromFavoritesCommand { get; }
    }
}
