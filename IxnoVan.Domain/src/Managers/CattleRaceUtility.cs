/*
 * Each lookup trims a code, puts the fixed identifier in front and reads a resource table. For
 * descriptions, the code is first mapped through a code table and the mapped code is then looked
 * up in the localized strings. GetZoCattleRace puts the input code, its description and its mapped
 * code into one ZoCattleRaceData.
 */
using System;
using System.Text;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using VALMELIN.Localizations;
using Localized = VALMELIN.Localizations.Localized;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Maps breed codes to VALMELIN codes and localized breed names using resource tables keyed by
    /// "CattleRace" plus the code.
    /// </summary>
    public class CattleRaceUtility : ICattleRaceUtility
    {
        private const string Identifier = "CattleRace";

        public CattleRaceUtility()
        {
        }
        
        public string GetLocalizedString(string zoCode)
        {
            return GetValmelinLocalizedString(zoCode);
        }

        public ZoCattleRaceData GetZoCattleRace(string zoCode)
        {
            return new ZoCattleRaceData
            {
                Code = zoCode,
                RaceDescription = GetValmelinLocalizedString(zoCode),
                ValmelinCode = GetCattleRaceValmelinCode(zoCode)
            };
        }

        /// <summary>
        /// Reads a different code table from GetCattleRaceValmelinCode; a code with no entry
        /// returns null, and a null code throws on Trim.
        /// </summary>
        public string GetBreedCode(string code)
        {
            var key = Identifier + code.Trim();
            return ValmelinCattleRaceZoCodes.ResourceManager.GetString(key);
        }

        private static string GetValmelinLocalizedString(string zoCode)
        {
            var manager = Localized.ResourceManager;
            var key = Identifier + GetCattleRaceValmelinCode(zoCode);
            // If the code has no mapping, the key is just "CattleRace"; if no localized string is
            // found, the raw input code is returned.
            return manager.GetString(key) ?? zoCode ?? "";
        }

        private static string GetCattleRaceValmelinCode(string zoCode)
        {
            var key = Identifier + zoCode.Trim();
            // Returns null when the code has no VALMELIN mapping.
            return ZoCattleRaceValmelinCodes.ResourceManager.GetString(key);
        }
    }

    public class ZoCattleRaceData
    {
        public string Code { get; set; }
        public string RaceDescription { get; set; }
        public string ValmelinCode { get; set; }
    }
}
