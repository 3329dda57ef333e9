/*
 * Resolves a zoCode to a localized string or to ZoCattleRaceData, and maps a code to a breed code.
 */
using IxnoVan.Domain.Managers;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICattleRaceUtility
    {
        string GetLocalizedString(string zoCode);
        ZoCattleRaceData GetZoCattleRace(string zoCode);
        string GetBreedCode(string code);
    }

}
