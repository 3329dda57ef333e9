/*
 * Carries the ear tags of an animal and a bull for the mating-quality request built by
 * RequestInbreedingDegreeInfoManager.
 */
using System;

namespace IxnoVan.Domain.Managers
{
    public class InbreedingDegreeInfoRequestParam
    {
        private string _earTagNumber;

        public virtual string EarTagNumber
        {
            get => _earTagNumber ?? string.Empty;
            // Assigning null throws, yet a value that was never assigned reads as empty through
            // the getter.
            set => _earTagNumber = value ?? throw new ArgumentNullException(nameof(EarTagNumber));
        }

        private string _bullEarTagNumber;

        public virtual string BullEarTagNumber
        {
            get => _bullEarTagNumber ?? string.Empty;
            set => _bullEarTagNumber = value ?? throw new ArgumentNullException(nameof(BullEarTagNumber));
        }
    }
}
