using System;
using HerdFertilityAnimalSelectionType = IxnoVan.Domain.Enums.HerdFertilityQueryType;

namespace IxnoVan.Utilities
{
    using Enums;
    using Localizations;

    /// <summary>
    /// Extension for <see cref="HerdFertilityAnimalSelectionType"/>.
    /// </summary>
    internal static class HerdFertilityAnimalSelectionTypeLocalizationExtension
    {
        /// <summary>
        /// Gets localized stirng for <see cref="HerdFertilityAnimalSelectionType"/>.
        /// </summary>
        /// <param name="type">Current value.</param>
        /// <returns>Localized stirng for <see cref="HerdFertilityAnimalSelectionType"/>.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">Unexpected type value.</exception>
        internal static string LocalizedString(this HerdFertilityAnimalSelectionType type)
        {
            // Every selection type needs a case here; a new value without one throws.
            switch (type)
            {
                case HerdFertilityAnimalSelectionType.AllFemale:
                    return Localized.lblHerdAllFemaleSelection;

                case HerdFertilityAnimalSelectionType.Heifer:
                    return Localized.lblHerdHeiferSelection;

                case HerdFertilityAnimalSelectionType.Cows:
                    return Localized.lblHerdCowSelection;

                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
