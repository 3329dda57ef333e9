/*
 * Turns the deformation code list of the animal tracing service into DeformationType objects. Each
 * object holds the code's key and its three language texts under the DeformationLanguageKey keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Utilities;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Reads the deformation code list of the animal tracing service.
    /// </summary>
    public class DeformationProvider : IDeformationProvider
    {
        private readonly IAnimalTracing _animalTracing;

        public DeformationProvider(IAnimalTracing animalTracing)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
        }

        /// <summary>
        /// Each code becomes one type with its German, French and Italian text.
        /// </summary>
        public virtual async Task<IEnumerable<DeformationType>> GetTypesAsync()
        {
            var response = await _animalTracing.GetCodesAsync();

            // Checked before Codes is read, so a refused request throws rather than returning a
            // list.
            response.GetCodesResult.Result.HandleResponseProcessingResult();

            // A null code array becomes an empty list. ToList builds the list once, so the Select
            // does not run again each time the caller enumerates the result.
            return (response.GetCodesResult.Codes ?? new AnimalTracing.DeformationDataObjects.CodeArray())
                .Select(code => new DeformationType
                {
                    Key = code.Key,
                    TextDictionary = new Dictionary<string, string>
                    {
                        { DeformationLanguageKey.KeyDe, code.Text_de },
                        { DeformationLanguageKey.KeyFr, code.Text_fr },
                        { DeformationLanguageKey.KeyIt, code.Text_it }
                    }
                })
                .ToList();
        }
    }
}
