/*
 * Read-only display values for a foreign animal, all strings including birth date, plus a command
 * to register a mating.
 */
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IEstrusInfoCalendarForeignAnimalViewModel
    {
        string EarTagNumber { get; }
        string CattleName { get; }
        string CattleHistoryState { get; }
        string DateOfBirth { get; }
        ICommand RegisterZoMatingCommand { get; }
    }
}
