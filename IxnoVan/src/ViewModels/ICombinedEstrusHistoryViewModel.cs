/*
 * Pairs a cattle identity with its estrus history, plus a settable busy message for display.
 */
using IxnoVan.Models;

namespace IxnoVan.ViewModels
{
    public interface ICombinedEstrusHistoryViewModel
    {
        ICattleIdentityModel CattleIdentity { get; set; }
        IEstrusHistoryModel EstrusHistory { get; set; }
        string BusyMessage { get; set; }
    }
}
