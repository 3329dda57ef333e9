/*
 * Tracks a selected race and race color, each with a name and validity; they are chosen
 * asynchronously or set through RequestSelection, and PersistSelectionAsync stores the choice.
 */
using IxnoVan.Domain.Enums;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;

namespace IxnoVan.ViewModels
{
    public interface IRaceSelection
    {
        IxnoVan.Domain.Enums.CattleRace? Selected { get; }
        string SelectedName { get; }
        bool IsValidRace { get; }
        CattleRaceColor? SelectedColor { get; }
        string SelectedColorName { get; }
        bool IsValidRaceColor { get; }
        Task SelectRaceAsync();
        Task SelectRaceColorAsync();
        /// <summary>
        /// Sets the race and its name synchronously, unlike the async selectors.
        /// </summary>
        void RequestSelection(IxnoVan.Domain.Enums.CattleRace selectedRace, string selectedName);
        Task PersistSelectionAsync();
    }
}
