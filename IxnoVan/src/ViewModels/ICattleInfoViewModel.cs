/*
 * Read-only cattle summary. The history state is given both as display text and as an enum value.
 */
using IxnoVan.Domain.Enums;

namespace IxnoVan.ViewModels
{
    public interface ICattleInfoViewModel
    {
        string EarTagNumber { get; }
        string CattleHistoryState { get; }
        CattleHistoryState CattleHistoryStateEnum { get; }
        string CattleName { get; }
    }
}
