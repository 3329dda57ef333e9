/*
 * Fetches the genera registered with the animal tracing service and casts each integer code to
 * GenusType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Enums;
using VALMELIN.Domain.Utilities;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Lists the genera registered for the configured holding.
    /// </summary>
    public class RegisteredGeneraManager : IRegisteredGeneraManager
    {
        private readonly IAnimalTracing _animalTracing;

        public RegisteredGeneraManager(IAnimalTracing animalTracing)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
        }

        public virtual async Task<IEnumerable<GenusType>> GetGeneraAsync()
        {
            var response = await AnimalTracingExceptionHandler.HandleRequestTaskAsync(_animalTracing.GetRegisteredGeneraAsync());

            // Throws on a refused result before the list is read.
            response.GetRegisteredGeneraResult.Result.HandleResponseProcessingResult();

            // A null array gives an empty list. The cast does not check the codes, so an unknown
            // number becomes an undefined GenusType value, not an error.
            return (response.GetRegisteredGeneraResult.Genera ?? new IntArray()).Select(genus => (GenusType)genus).ToList();
        }
    }
}
