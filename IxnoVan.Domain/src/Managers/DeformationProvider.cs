/*
 * Returns the base provider's deformation types sorted by their text in the current locale's
 * language, and drops any type whose Key is zero or less.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class DeformationProvider : VALMELIN.Domain.Managers.DeformationProvider
    {
        /// <summary>
        /// Used when the locale's two-letter language name is null.
        /// </summary>
        const string DefaultLanguage = "de";
        private readonly ILocaleManager _localeManager;

        public DeformationProvider(IAnimalTracing animalTracing, ILocaleManager localeManager) : base(animalTracing)
        {
            _localeManager = localeManager ?? throw new ArgumentNullException(nameof(localeManager));
        }

        public override async Task<IEnumerable<DeformationType>> GetTypesAsync()
        {
            var types = await base.GetTypesAsync().HandleAsync();

            var langKey = _localeManager.GetAvailableLocale().Culture.TwoLetterISOLanguageName;

            // For example, a culture whose TwoLetterISOLanguageName is "EN" gives the key "en",
            // which is then used to look up each type's text.
            var languageName = langKey?.ToLower() ?? DefaultLanguage;

            // The sort runs before the Key filter, and both steps are materialized with ToList, so
            // the returned list is fixed.
            return types
                .OrderBy(dt => dt.TextDictionary[languageName])
                .ToList()
                .Where((DeformationType type) => type.Key > 0)
                .ToList();
        }
    }
}
