/*
 * Loads the CattleRaceColor code list from animal tracing and returns only the codes whose keys
 * fall in one fixed range, each as a localized name paired with its CattleRaceColor value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;
using VALMELIN.AnimalTracing.DeformationDataObjects;
using VALMELIN.Domain.Utilities;

namespace IxnoVan.Domain.Managers
{
    public class GetExtendedRaceColorManager : IGetExtendedRaceColorManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        public GetExtendedRaceColorManager(IAnimalTracing animalTracing, IWebserviceConfigurator webserviceConfigurator)
        {
            _animalTracing = animalTracing;
            _webserviceConfigurator = webserviceConfigurator;
        }

        public virtual async Task<IEnumerable<ExtendedRaceColor>> ExecAsync()
        {
            // Range(1050000, 100) yields the keys 1050000 through 1050099 inclusive, so 1050099 is
            // kept and 1050100 is not.
            var rhaetianGreyCattleColors = Enumerable.Range(1050000, 100).ToList();

            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            GetCodesResponse response = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalTracing.GetCodesAsync($"CattleRaceColor"));
            VALMELIN.Domain.Utilities.ProcessingResultExtensions.HandleResponseProcessingResult(response.GetCodesResult.Result);

            // Where never yields null, so this list is null only when Codes is null. That case and
            // an empty match both return an empty list rather than null.
            var rhaetianGreyCattleRaceColor = response.GetCodesResult.Codes?.Where(c => rhaetianGreyCattleColors.Contains(c.Key))?.ToList();
            if (rhaetianGreyCattleRaceColor == null || !rhaetianGreyCattleRaceColor.Any()) return new List<ExtendedRaceColor>();

            // The key is cast straight to the enum, so a key with no named member still becomes a
            // CattleRaceColor value.
            return rhaetianGreyCattleRaceColor.Select(codeItem => new ExtendedRaceColor
            {
                Name = codeItem.GetLocalizedText(),
                Value = (CattleRaceColor)codeItem.Key
            }).ToList();
        }
    }
}
