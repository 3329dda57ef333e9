using System;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Utilities;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Domain Service for CattleBatchArrival
    /// </summary>
    public class CattleBatchArrivalQueryManager : ICattleBatchArrivalQueryManager
    {
        private readonly ICattleBatchArrivalEntityFactory _entityFactory;
        private readonly IAnimalTracing _animalTracing;

        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="animalTracing">Service Agent for <see cref="IAnimalTracing"/></param>
        /// <param name="entityFactory">Object Factory</param>
        public CattleBatchArrivalQueryManager(IAnimalTracing animalTracing, ICattleBatchArrivalEntityFactory entityFactory)
        {
            // No null checks here, unlike the other managers, so a null argument only fails when
            // first used.
            _animalTracing = animalTracing;
            _entityFactory = entityFactory;
        }

        /// <inheritdoc />
        public virtual async Task<System.Collections.Generic.IEnumerable<ICattleBatchArrivalEntity>> GetCattleBatchArrivalAsync(string valmelinNumber, DateTime leavingDate)
        {
            // The holding number is parsed before the request, so a parse failure is thrown by the
            // utility rather than by the wrapped request.
            return await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(GetCattleBatchArrivalEntityAsync(OriginHusbandryUtility.ParseOriginHusbandryNumber(valmelinNumber), leavingDate));
        }

        /// <summary>
        /// Service method handler for getting all <see cref="ICattleBatchArrivalEntity"/>-s from repository with desired filter parameters
        /// </summary>
        /// <param name="valmelinNumber">The origin husbandry valmelin number</param>
        /// <param name="leavingDate">The expected leaving date of animals</param>
        protected virtual async Task<System.Collections.Generic.IEnumerable<ICattleBatchArrivalEntity>> GetCattleBatchArrivalEntityAsync(int valmelinNumber, DateTime leavingDate)
        {
            var result = await _animalTracing.GetCattlesPerLeavingDateAsync(valmelinNumber, leavingDate);
            return CreateCattleBatchArrivalEntities(result.GetCattlesPerLeavingDateResult);
        }

        /// <summary>
        /// Method for creating the <see cref="ICattleBatchArrivalEntity"/> objects from <see cref="GetCattlesPerLeavingDateResult"/>
        /// </summary>
        /// <param name="cattlesPerLeavingDateResult">The <see cref="GetCattlesPerLeavingDateResult"/> object with fetched cattle data</param>
        protected virtual System.Collections.Generic.IEnumerable<ICattleBatchArrivalEntity> CreateCattleBatchArrivalEntities(GetCattlesPerLeavingDateResult cattlesPerLeavingDateResult)
        {
            // A result code other than 1 or missing details gives an empty list rather than an
            // error, so callers cannot tell a failed query from no animals.
            return cattlesPerLeavingDateResult.Result.Code != (int)ProcessingResultCode.Ok || cattlesPerLeavingDateResult.ResultDetails == null
                ? System.Linq.Enumerable.Empty<ICattleBatchArrivalEntity>()
                : _entityFactory.CreateMany(cattlesPerLeavingDateResult.ResultDetails.Select(result => (result.EarTagNumber, result.Name)));
        }
    }
}
