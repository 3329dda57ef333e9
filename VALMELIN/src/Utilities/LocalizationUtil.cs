/*
 * Supplies localized text for the cattle enums shown in the UI: list builders pair each enum value
 * with its translation for drop-downs, and translators turn one value into text. Two lookup styles
 * are used. Switch statements read fixed Localized properties, while GetString builds a resource
 * key from an enum type name and the numeric value. The key-based translators first check
 * Enum.IsDefined and return an empty string for undefined values, but GetString throws when a
 * defined value has no non-empty resource entry. Most switch translators return empty for unlisted
 * values; the living-state and time-of-death ones throw ArgumentOutOfRangeException instead.
 */
namespace VALMELIN.Utilities
{

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using Localizations;
    using VALMELIN.AnimalTracing;
    using VALMELIN.Domain.DataObjects;

    /// <summary>
    /// All members are static and keep no state between calls.
    /// </summary>
    public static class LocalizationUtil
    {
        #region Constant Fields

        /// <summary>
        /// Base name of the resource set read by GetString; it must match the resources embedded in
        /// the assembly that contains Localized.
        /// </summary>
        private const string ResourceId = "VALMELIN.Localizations.Localized";
        #endregion
        #region Provide Enum Constants

        /// <summary>
        /// Get a drop down list of RaceColorUl values based off of the input race
        /// </summary>
        public static List<Tuple<CattleRaceColor, string>> GetRaceColorList(CattleRace race)
        {
            var colorList = new List<Tuple<CattleRaceColor, string>>();

            // Colors are grouped by race in blocks of 10000: a race with value 2 selects colors
            // with values from 20000 up to, but not including, 30000.
            var raceMinimum = (int)race * 10000;
            var raceMaximum = (((int)race) + 1) * 10000;

            // Enum.GetValues returns values in ascending order of their underlying value, so the
            // list keeps that order; a race with no colors in its block gives an empty list.
            var raceColors =
                Enum.GetValues(typeof(CattleRaceColor)).Cast<CattleRaceColor>().ToList().Where(
                    p => (int)p >= raceMinimum && (int)p < raceMaximum);
            // Each color's text comes from the key-based lookup, so a color in the block without a
            // resource entry makes the whole call throw.
            var values = raceColors.Select(value => new Tuple<CattleRaceColor, string>(value, GetRaceColorTranslation(value)));


            colorList.AddRange(values);

            return colorList;
        }

        /// <summary>
        /// Provides the race list, most common races first, the rest alphabetized.
        /// </summary>
        /// <returns>
        /// The <see cref="List{Tuple}"/>.
        /// </returns>
        public static List<Tuple<CattleRace, string>> GetRaceList()
        {
            // Every race with its translation, used below to find the races that are not in the
            // top group.
            var fullList = new List<Tuple<CattleRace, string>>();
            foreach (CattleRace cattleHistoryState in Enum.GetValues(typeof(CattleRace)))
            {
                fullList.Add(new Tuple<CattleRace, string>(cattleHistoryState, GetRaceTranslation(cattleHistoryState)));
            }

            // Fixed leading entries, shown first in exactly this order regardless of their
            // translated text.
            var TopCommonRaceList = new List<Tuple<CattleRace, string>>
                {
                 new Tuple<CattleRace, string>(CattleRace.Holstein, GetRaceTranslation(CattleRace.Holstein)),
                 new Tuple<CattleRace, string>(CattleRace.Simmental, GetRaceTranslation(CattleRace.Simmental)),
                 new Tuple<CattleRace, string>(CattleRace.Limousin, GetRaceTranslation(CattleRace.Limousin)),
                 new Tuple<CattleRace, string>(CattleRace.Angus, GetRaceTranslation(CattleRace.Angus)),
                 new Tuple<CattleRace, string>(CattleRace.Charolais, GetRaceTranslation(CattleRace.Charolais)),
                 new Tuple<CattleRace, string>(CattleRace.Hereford, GetRaceTranslation(CattleRace.Hereford)),
                 new Tuple<CattleRace, string>(CattleRace.Andere, GetRaceTranslation(CattleRace.Andere))
                 };

            var dropDownList = new List<Tuple<CattleRace, string>>();
            dropDownList.AddRange(TopCommonRaceList);

            // Tuple equality compares both items, so an entry is dropped when both its race and
            // its text match a top entry. OrderBy sorts the remaining entries by translated text
            // using the current culture's string comparison and keeps ascending enum order for
            // equal texts.
            var nonTopCommonRaceListAlphabetized = fullList.Where(r => TopCommonRaceList.Contains(r) == false)
                                                          .OrderBy(o => o.Item2);
            dropDownList.AddRange(nonTopCommonRaceListAlphabetized);

            return dropDownList;
        }

        public static List<Tuple<CattleBreedingOrganisation, string>> GetBreedingOrganisationList()
        {
            // One entry per defined organisation in ascending value order; each value needs a
            // resource entry, or GetString throws and no list is returned.
            var dropDownList = new List<Tuple<CattleBreedingOrganisation, string>>();
            foreach (CattleBreedingOrganisation cattleHistoryState in Enum.GetValues(typeof(CattleBreedingOrganisation)))
            {
                dropDownList.Add(new Tuple<CattleBreedingOrganisation, string>(
                                                cattleHistoryState, 
                                                GetBreedOrganisation(cattleHistoryState)));
            }

            return dropDownList;
        }

        public static List<Tuple<LeavingReason, string>> GetLeavingReasonList()
        {
            // Uses the key-based GetLeavingReason, not the switch in GetLeavingReasonTranslation,
            // so the drop-down texts come from keys such as LeavingReason1.
            var dropDownList = new List<Tuple<LeavingReason, string>>();
            foreach (LeavingReason leavingReason in Enum.GetValues(typeof(LeavingReason)))
            {
                dropDownList.Add(new Tuple<LeavingReason, string>(leavingReason, GetLeavingReason(leavingReason)));
            }

            return dropDownList;
        }
        #endregion
        #region Translate Enum Constants to user friendly text

        public static string GetRaceTranslation(CattleRace race)
        {
            // Checked before the lookup so that undefined values, for instance from a cast
            // integer, return empty instead of building a key with no resource entry.
            if (!Enum.IsDefined(typeof(CattleRace), (int)race))
            {
                return string.Empty;
            }

            // For example, a race with value 3 reads the resource key CattleRace3.
            return GetString("CattleRace", (int)race);
        }

        /// <summary>
        /// Extension on a nullable bool, so it can be called directly on an optional yes/no field.
        /// </summary>
        public static string GetYesOrNo(this bool? value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // Null is handled above, so a value is present here and picks the localized yes or no
            // label.
            return value.Value ? Localized.lblYes : Localized.lblNo;
        }

        public static string GetRaceColorTranslation(CattleRaceColor raceColor)
        {
            // Same guard as for races: undefined colors return empty rather than reaching
            // GetString.
            if (!Enum.IsDefined(typeof(CattleRaceColor), (int)raceColor))
            {
                return string.Empty;
            }

            // A color with value 20001 reads the key CattleRaceColor20001.
            return GetString("CattleRaceColor", (int)raceColor);
        }

        /// <summary>
        /// The get cattle history translation.
        /// </summary>
        /// <param name="cattleHistoryState">
        /// The cattle history state.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string GetCattleHistoryTranslation(this CattleHistoryState cattleHistoryState)
        {
            var result = string.Empty;

            // Only the four listed states set a text; any other value leaves the result empty.
            switch (cattleHistoryState)
            {
                case CattleHistoryState.NotDefined:
                    result = Localized.CattleHistoryState0;
                    break;

                case CattleHistoryState.Faulty:
                    result = Localized.CattleHistoryState1;
                    break;

                case CattleHistoryState.ProvisionallyOk:
                    result = Localized.CattleHistoryState2;
                    break;
                case CattleHistoryState.Ok:
                    result = Localized.CattleHistoryState3;
                    break;
            }

            return result;
        }

        /// <summary>
        /// The get cattle place state.
        /// </summary>
        /// <param name="cattleStayState">
        /// The cattle place state.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string GetCattleStayState(CattleStayState cattleStayState)
        {
            var result = string.Empty;

            // Each listed state reads its own fixed Localized property; any other value returns an
            // empty string rather than throwing.
            switch (cattleStayState)
            {
                case CattleStayState.NichtBerechnet:
                    result = Localized.CattleStayState0;
                    break;
                case CattleStayState.OK:
                    result = Localized.CattleStayState1;
                    break;
                case CattleStayState.Uberschneidung:
                    result = Localized.CattleStayState2;
                    break;
                case CattleStayState.AbgangFehlt:
                    result = Localized.CattleStayState4;
                    break;
                case CattleStayState.UberschneidungAbgangFehlt:
                    result = Localized.CattleStayState6;
                    break;
                case CattleStayState.ZugangNachEndgultigemAbgang:
                    result = Localized.CattleStayState8;
                    break;
                case CattleStayState.ZugangNachEndgultigemAbgangAbgangFehlt:
                    result = Localized.CattleStayState12;
                    break;
                case CattleStayState.HerkunftstierhaltungFalsch:
                    result = Localized.CattleStayState16;
                    break;
                case CattleStayState.HerkunftstierhaltungFalschUberschneidung:
                    result = Localized.CattleStayState18;
                    break;
                case CattleStayState.HerkunftstierhaltungFalschAbgangFehlt:
                    result = Localized.CattleStayState20;
                    break;
                case CattleStayState.HerkunftstierhaltungFalschUberschneidungAbgangFehlt:
                    result = Localized.CattleStayState22;
                    break;
                case CattleStayState.GeburtFehlt:
                    result = Localized.CattleStayState32;
                    break;
                case CattleStayState.GeburtFehltAbgangFehlt:
                    result = Localized.CattleStayState36;
                    break;
                case CattleStayState.AufenthaltFehlt:
                    result = Localized.CattleStayState64;
                    break;
                case CattleStayState.AufenthaltFehltAbgangFehlt:
                    result = Localized.CattleStayState68;
                    break;
                case CattleStayState.VorImportMussExportStehen:
                    result = Localized.CattleStayState128;
                    break;
                case CattleStayState.VorImportMussExportStehenUberschneidung:
                    result = Localized.CattleStayState130;
                    break;
                case CattleStayState.VorImportMussExportStehenAbgangFehlt:
                    result = Localized.CattleStayState132;
                    break;
                case CattleStayState.VorImportMussExportStehenUberschneidungAbgangFehlt:
                    result = Localized.CattleStayState134;
                    break;
                case CattleStayState.AufExportMussImportFolgen:
                    result = Localized.CattleStayState256;
                    break;
                case CattleStayState.AufExportMussImportFolgenUberschneidung:
                    result = Localized.CattleStayState258;
                    break;
                case CattleStayState.AufExportMussImportFolgenAbgangFehlt:
                    result = Localized.CattleStayState260;
                    break;
                case CattleStayState.AufExportMussImportFolgenUberschneidungAbgangFehlt:
                    result = Localized.CattleStayState262;
                    break;
                case CattleStayState.GeburtNichtAmAnfang:
                    result = Localized.CattleStayState512;
                    break;
                case CattleStayState.GeburtNichtAmAnfangAbgangFehlt:
                    result = Localized.CattleStayState516;
                    break;
                case CattleStayState.Lucke:
                    result = Localized.CattleStayState1024;
                    break;
                case CattleStayState.LuckeAbgangFehlt:
                    result = Localized.CattleStayState1028;
                    break;
            }

            return result;
        }

	    /// <summary>
		/// The get cattle notification translation.
		/// </summary>
		/// <param name="cattleNotificationType">
		/// The cattle notification type.
		/// </param>
		/// <returns>
		/// The <see cref="string"/>.
		/// </returns>
		public static string GetCattleNotificationTranslation(CattleNotificationType cattleNotificationType)
        {
            var result = string.Empty;

            // Each listed type reads its own fixed property; other values give an empty string.
            // The texts for Geburt, Zugang and Abgang are the same properties that
            // DetailFormatterUtility abbreviates to their first letter.
            switch (cattleNotificationType)
            {
                case CattleNotificationType.Geburt:
                    result = Localized.CattleNotificationType1;
                    break;
                case CattleNotificationType.Zugang:
                    result = Localized.CattleNotificationType2;
                    break;
                case CattleNotificationType.Abgang:
                    result = Localized.CattleNotificationType3;
                    break;
                case CattleNotificationType.Schlachtung:
                    result = Localized.CattleNotificationType4;
                    break;
                case CattleNotificationType.Verendung:
                    result = Localized.CattleNotificationType5;
                    break;
                case CattleNotificationType.Import:
                    result = Localized.CattleNotificationType6;
                    break;
                case CattleNotificationType.Missbildung:
                    result = Localized.CattleNotificationType7;
                    break;
                case CattleNotificationType.NameGeandert:
                    result = Localized.CattleNotificationType8;
                    break;
                case CattleNotificationType.Ausfuhr:
                    result = Localized.CattleNotificationType9;
                    break;
                case CattleNotificationType.ImportNachAusfuhr:
                    result = Localized.CattleNotificationType10;
                    break;
                case CattleNotificationType.Pendelstart:
                    result = Localized.CattleNotificationType11;
                    break;
                case CattleNotificationType.Pendelstopp:
                    result = Localized.CattleNotificationType12;
                    break;
                case CattleNotificationType.Hofschlachtung:
                    result = Localized.CattleNotificationType13;
                    break;
                case CattleNotificationType.Nutzungsart:
                    result = Localized.CattleNotificationType14;
                    break;
                case CattleNotificationType.Totgeburt:
                    result = Localized.CattleNotificationType15;
                    break;
                case CattleNotificationType.NeuerfassungStier:
                    result = Localized.CattleNotificationType16;
                    break;
                case CattleNotificationType.LangnameGeandert:
                    result = Localized.CattleNotificationType17;
                    break;
            }

            return result;
        }
        #endregion

        /// <summary>
        /// to get live state of animal from enum
        /// </summary>
        /// <returns>The cattle living state translation.</returns>
        /// <param name="cattleLivingState">Cattle living state.</param>
        public static string GetCattleLivingStateTranslation(CattleLivingState cattleLivingState)
        {
            // Only the two listed states are accepted; any other value throws
            // ArgumentOutOfRangeException instead of returning empty.
            switch (cattleLivingState)
            {
                case CattleLivingState.Alive:
                    return Localized.CattleState1;
                case CattleLivingState.Dead:
                    return Localized.CattleState2;
                default:
                    throw new ArgumentOutOfRangeException(nameof(cattleLivingState), cattleLivingState, null);
            }
        }

        /// <summary>
        /// For leaving screens
        /// </summary>
        /// <returns>The leaving reason translation.</returns>
        /// <param name="leavingReason">Leaving reason.</param>
        public static string GetLeavingReasonTranslation(LeavingReason leavingReason)
        {
            var result = string.Empty;

            // Reads fixed properties by switch, whereas GetLeavingReason builds a resource key;
            // values outside the five listed reasons give an empty string.
            switch (leavingReason)
            {
                case LeavingReason.AbgangZuAnderemBetrieb:
                    result = Localized.LeavingReason1;
                    break;
                case LeavingReason.AbgangZumSchlachtbetrieb:
                    result = Localized.LeavingReason2;
                    break;
                case LeavingReason.AbgangZurAusstellung:
                    result = Localized.LeavingReason3;
                    break;
                case LeavingReason.AndererVorubergehenderAbgang:
                    result = Localized.LeavingReason4;
                    break;
                case LeavingReason.AbgangZurSommerung:
                    result = Localized.LeavingReason5;
                    break;
            }

            return result;
        }

        public static string GetCattleLivingState(DateTime? deathDate)
        {
            // Any non-null date counts as dead, whatever its value; only null means alive.
            if (deathDate != null)
            {
                return GetCattleLivingStateTranslation(CattleLivingState.Dead);
            }

            return GetCattleLivingStateTranslation(CattleLivingState.Alive);
        }

        #region helper methods

        public static string GetBreedOrganisation(CattleBreedingOrganisation cattleBreedingOrganisation)
        {
            // Undefined organisations return empty before any key is built.
            if (!Enum.IsDefined(typeof(CattleBreedingOrganisation), (int)cattleBreedingOrganisation))
            {
                return string.Empty;
            }

            return GetString("CattleBreedingOrganisation", (int)cattleBreedingOrganisation);
        }

        public static string GetLeavingReason(LeavingReason leavingReason)
        {
            // Undefined reasons return empty; defined ones read keys such as LeavingReason2.
            if (!Enum.IsDefined(typeof(LeavingReason), (int)leavingReason))
            {
                return string.Empty;
            }

            return GetString("LeavingReason", (int)leavingReason);
        }

        public static string GetBirthProcess(BirthProcess birthProcess)
        {
            // Same guard pattern; defined values read keys of the form BirthProcess followed by
            // the number.
            if (!Enum.IsDefined(typeof(BirthProcess), (int)birthProcess))
            {
                return string.Empty;
            }

            return GetString("BirthProcess", (int)birthProcess);
        }

        public static string GetGender(Gender gender)
        {
            // Unlike GetCattleLivingStateTranslation, values other than Male and Female return
            // empty instead of throwing.
            switch (gender)
            {
                case Gender.Male:
                    return Localized.Gender1;
                case Gender.Female:
                    return Localized.Gender2;
                default:
                    return string.Empty;
            }
        }

        public static List<Tuple<Gender, string>> GetGenders()
        {
            // Fixed two-entry list with male first; no other Gender value is offered for
            // selection.
            return new List<Tuple<Gender, string>>{
                                new Tuple<Gender, string>(Gender.Male, Localized.Gender1),
                                new Tuple<Gender, string>(Gender.Female, Localized.Gender2) };
        }

        private static string GetString(string identifier, int? value)
        {
            // A new ResourceManager is created on every call, reading resources from the assembly
            // that defines Localized.
            var rm = new ResourceManager(
                                        ResourceId,
                                        typeof(Localized).GetTypeInfo().Assembly);

            // The key is the identifier followed by the number; a null value gives just the
            // identifier as the key.
            var enumName = string.Format("{0}{1}", identifier, value);

            // Looks up in Localized.Culture rather than the thread culture, so the language
            // follows whatever culture Localized is set to at call time.
            var valueString = rm.GetString(enumName, Localized.Culture);

            // A missing key and an empty entry are both treated as errors, and the exception names
            // the key, resource set and culture.
            if (string.IsNullOrEmpty(valueString))
            {
                throw new KeyNotFoundException(
                                            "Key '" + enumName + "' was not found in resources '" + ResourceId + "' for culture '" + Localized.Culture.Name + "'.");
            }

            return valueString;
        }

       
        #endregion

        public static string GetTimeOfDeathTranslation(TimeOfDeathEnum timeOfDeath)
        {
            // Each of the four listed values maps to its own fixed text; any other value throws
            // ArgumentOutOfRangeException.
            switch (timeOfDeath)
            {
                case TimeOfDeathEnum.DiedWithin24Hrs:
                    return Localized.TimeOfDeathText01;
                case TimeOfDeathEnum.DiedAfter24Hrs:
                    return Localized.TimeOfDeathText02;
                case TimeOfDeathEnum.BornDead:
                    return Localized.TimeOfDeathText03;
                case TimeOfDeathEnum.Unknown:
                    return Localized.TimeOfDeathText04;
                default:
                    throw new ArgumentOutOfRangeException(nameof(timeOfDeath), timeOfDeath, null);
            }
        }
    }
}
