/*
 * Asks the animal tracing service for the cattle that left a given origin husbandry on a given
 * date and turns them into batch arrival entities. The public method keeps only the digits of the
 * husbandry number, resets the web service configuration, calls the service and wraps the whole
 * task in the shared exception handler. A non-success result code or missing details gives an
 * empty sequence instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;

namespace IxnoVan.Domain.Managers
{
    public class CattleBatchArrivalQueryManager : ICattleBatchArrivalQueryManager
    {
        /// <summary>
        /// Service result code that means the query succeeded.
        /// </summary>
        private const int Success = 1;

        private readonly ICattleBatchArrivalEntityFactory _entityFactory;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IAnimalTracing _animalTracing;

        public CattleBatchArrivalQueryManager(
            IAnimalTracing animalTracing,
            IWebserviceConfigurator webserviceConfigurator,
            ICattleBatchArrivalEntityFactory entityFactory)
        {
            _webserviceConfigurator = webserviceConfigurator;
            _animalTracing = animalTracing;
            _entityFactory = entityFactory;
        }

        /// <summary>
        /// The husbandry string is parsed while the arguments are evaluated, before the handler is
        /// given the task, so a parse failure is thrown straight from this call.
        /// </summary>
        public virtual async Task<IEnumerable<ICattleBatchArrivalEntity>> GetCattleBatchArrivalAsync(string valmelinNumber,
            DateTime leavingDate)
        {
            return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                GetCattleBatchArrivalEntityAsync(OriginHusbandryParsingHelper.ParseOriginHusbandryNumber(valmelinNumber),
                    leavingDate));
        }

        protected virtual async Task<IEnumerable<ICattleBatchArrivalEntity>> GetCattleBatchArrivalEntityAsync(
            int valmelinNumber, DateTime leavingDate)
        {
            // Each query resets the configurator to its defaults, with the flag set to true,
            // before the service call.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);
            var cattlePerLeavingDateResponse = await _animalTracing.GetCattlesPerLeavingDateAsync(valmelinNumber, leavingDate);

            return CreateCattleBatchArrivalEntities(cattlePerLeavingDateResponse
                .GetCattlesPerLeavingDateResult);
        }

        protected virtual IEnumerable<ICattleBatchArrivalEntity> CreateCattleBatchArrivalEntities(
            GetCattlesPerLeavingDateResult cattlePerLeavingDateResult)
        {
            // Result.Code is read without a null check, so the service result must carry a Result
            // object.
            if (cattlePerLeavingDateResult.Result.Code != Success || cattlePerLeavingDateResult.ResultDetails == null)
            {
                return Enumerable.Empty<ICattleBatchArrivalEntity>();
            }

            // Each detail becomes an (earTagNumber, name) pair; a null name becomes an empty
            // string, while the ear tag is passed on as it is.
            return _entityFactory.CreateMany(cattlePerLeavingDateResult.ResultDetails.Select(result =>
                (earTagNumber: result.EarTagNumber, name: result.Name ?? string.Empty)));
        }
    }
}
