/*
 * Loads the CattleRace code list from animal tracing and keeps only the RhaetianGreyCattle entry,
 * returning it as a localized name with its enum value, or an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Enums;
using VALMELIN.AnimalTracing;
using VALMELIN.AnimalTracing.DeformationDataObjects;
using VALMELIN.Domain.Utilities;

namespace IxnoVan.Domain.Managers
{
    public class GetExtendedRaceManager : IGetExtendedRaceManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        public GetExtendedRaceManager(IAnimalTracing animalTracing, IWebserviceConfigurator webserviceConfigurator)
        {
            _animalTracing = animalTracing;
            _webserviceConfigurator = webserviceConfigurator;
        }

        public virtual async Task<IEnumerable<ExtendedRace>> ExecAsync()
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // This follows the same reset, fetch and result check order as the colour manager;
            // only the code list name, CattleRace, differs.
            GetCodesResponse response = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalTracing.GetCodesAsync("CattleRace"));
            VALMELIN.Domain.Utilities.ProcessingResultExtensions.HandleResponseProcessingResult(response.GetCodesResult.Result);

            // We need to have separate rhaetian grey here to not let them be filtered by race color in view models because there are no colors of this race
            var extendedKeys = new List<int>{(int)IxnoVan.Domain.Enums.CattleRace.RhaetianGreyCattle};

            // Only codes whose key equals CattleRace.RhaetianGreyCattle are kept.
            var extendedRaces = response.GetCodesResult.Codes?.Where(c => extendedKeys.Contains(c.Key))?.ToList();
            // Starts empty and stays empty when Codes is null or holds no matching key, so callers
            // get a non-null list even then.
            var races = new List<ExtendedRace>();
            // With a single key in the filter, at most one entry is added unless the code list
            // repeats that key.
            if (extendedRaces != null && extendedRaces.Any()) races.AddRange(extendedRaces.Select(codeItem => new ExtendedRace
            {
                Name = codeItem.GetLocalizedText(),
                Value = (IxnoVan.Domain.Enums.CattleRace)codeItem.Key
            }));
            return races;
        }
    }
}
