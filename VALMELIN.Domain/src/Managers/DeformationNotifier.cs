using System;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Utilities;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Sends the deformation notification of one animal to the animal tracing service.
    /// </summary>
    public class DeformationNotifier : IDeformationNotifier
    {
        private readonly IAnimalTracing _animalTracing;

        public DeformationNotifier(IAnimalTracing animalTracing)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
        }

        /// <summary>
        /// Returns the service's description; a result that is not accepted throws with it.
        /// </summary>
        public virtual async Task<string> SaveAsync(string eartagNumber, int key)
        {
            var response = await _animalTracing.WriteCattleDeformationNotificationAsync(eartagNumber, key);
            var result = response.WriteCattleDeformationNotificationResult.Result;

            result.HandleResponseProcessingResult();

            return result.Description;
        }
    }
}
