/*
 * Checks a list of cows against the animal tracing service and returns only the cows it reports as
 * potentially pregnant. The public method passes the task from CheckCattlePotentialPregnancyAsync
 * to IxnoVanWSExceptionHandler. That method resets the web service configuration once, then sends
 * one request per parameter in turn, awaiting each before sending the next. The three internal
 * static helpers map a parameter to the service request, read the yes/no answer from the response,
 * and map a matching parameter to the returned data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.ValueObjects;
using VALMELIN.AnimalTracing;

namespace IxnoVan.Domain.Managers
{
    public class CattlePotentialPregnancyRequestManager : ICattlePotentialPregnancyRequestManager
    {
        private readonly IAnimalTracing _animalTracing;

        private readonly IWebserviceConfigurator _webserviceConfigurator;

        public CattlePotentialPregnancyRequestManager(IAnimalTracing animalTracing, IWebserviceConfigurator webserviceConfigurator)
        {
            _animalTracing = animalTracing;
            _webserviceConfigurator = webserviceConfigurator;
        }

        /// <summary>
        /// CheckCattlePotentialPregnancyAsync is called here, so it runs up to its first await
        /// before the handler receives the task.
        /// </summary>
        public virtual async Task<IEnumerable<PotentialPregnantCowData>> GetPotentialPregnantCattleAsync(IEnumerable<PotentialPregnantCowRequestParam> requestParams) =>
          await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(CheckCattlePotentialPregnancyAsync(requestParams));

        protected virtual async Task<IEnumerable<PotentialPregnantCowData>> CheckCattlePotentialPregnancyAsync(IEnumerable<PotentialPregnantCowRequestParam> requestParams)
        {
            // A null sequence counts as empty. The list is built once, so Any and the loop both
            // read the same materialized items.
            var potentialPregnantCowRequestParams = requestParams?.ToList() ?? new List<PotentialPregnantCowRequestParam>();

            // With no parameters it returns an empty list without resetting the configuration or
            // calling the service.
            if (!potentialPregnantCowRequestParams.Any())
            {
                return new List<PotentialPregnantCowData>();
            }

            await _webserviceConfigurator.ResetDefaultConfigAsync();

            var potentialPregnantCattleResult = new List<PotentialPregnantCowData>();
            foreach (var requestParam in potentialPregnantCowRequestParams)
            {
                // Results keep input order. A parameter given twice is queried twice and can
                // appear twice in the result.
                if (IsPotentiallyPregnant(await _animalTracing.CheckCattlePotentialPregnancyAsync(CheckCattlePotentialPregnancyRequestFactory(requestParam))))
                {
                    potentialPregnantCattleResult.Add(PotentialPregnantCowDataFactory(requestParam));
                }
            }

            return potentialPregnantCattleResult;
        }

        internal static CheckCattlePotentialPregnancyRequest CheckCattlePotentialPregnancyRequestFactory(PotentialPregnantCowRequestParam requestParam) =>
            new CheckCattlePotentialPregnancyRequest
            {
                EartagNumber = requestParam.EartagNumber,
                RequestMetadata = new RequestMetadata
                {
                    AppName = requestParam.AppName,
                    AppVersion = requestParam.AppVersion,
                    LCID = requestParam.Lcid,
                    ManufacturerKey = requestParam.ManufacturerKey,
                    OperatingSystem = requestParam.OperatingSystem
                },
                TransportDate = requestParam.TransportDate,
                VALMELINNumber = (uint)requestParam.ValmelinNumber
            };

        /// <summary>
        /// A null response, a null result or a null state all count as not pregnant, because
        /// GetValueOrDefault turns the lifted null into false.
        /// </summary>
        internal static bool IsPotentiallyPregnant(CheckCattlePotentialPregnancyResponse response) =>
            (response?.CheckCattlePotentialPregnancyResult?.CattlePotentialPregnancyState).GetValueOrDefault();

        internal static PotentialPregnantCowData PotentialPregnantCowDataFactory(PotentialPregnantCowRequestParam requestParam) =>
            new PotentialPregnantCowData
            {
                EarTagNumber = requestParam.EartagNumber,
                Name = requestParam.Name
            };
    }
}
