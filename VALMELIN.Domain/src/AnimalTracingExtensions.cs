/*
 * Converts animal tracing service types into domain data objects and builds the request objects
 * the service expects. Single-item mappers return null for null input; collection mappers
 * materialize the source once, return an empty array when there is nothing to map, and otherwise
 * fill an array of the same length by calling the matching single-item mapper. Two helpers derive
 * an environment prefix from a user's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Taldara.Components;

using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain
{
    public static class AnimalTracingExtensions
    {
        /// <summary>
        /// Only ear tag number and name are copied, enough for a mother selection list.
        /// </summary>
        public static MotherEarTagListItem ToMotherEarTagListItem(this CattleLivestockDataV2 data)
        {
            if (data == null)
                return null;

            return new MotherEarTagListItem
                   {
                       EarTagNumber = data.EarTagNumber,
                       Name = data.Name
                   };
        }

        /// <summary>
        /// The collection must not be null: Enumerable.ToList throws ArgumentNullException on a
        /// null source.
        /// </summary>
        public static IEnumerable<MotherEarTagListItem> ToMotherEarTagListItem(
            this IEnumerable<CattleLivestockDataV2> collection)
        {
            // Materializing once fixes the element count and means a lazy sequence is enumerated a
            // single time.
            var result = collection.ToList();

            // An empty source returns the shared empty array rather than allocating one.
            if (!result.Any())
                return Array.Empty<MotherEarTagListItem>();

            // The array is sized from the snapshot, so each source element lands at the same
            // position, e.g. three items fill indices 0, 1 and 2.
            var targetDataCollection = new MotherEarTagListItem[result.Count];

            var index = 0;

            foreach (var data in result)
            {
                // A null element maps to null, so the returned array can contain null entries.
                targetDataCollection[index] = data.ToMotherEarTagListItem();
                index = index + 1;
            }

            return targetDataCollection;
        }

        /// <summary>
        /// Copies the list-level fields only; detail fields come from the CattleDetailData mapping.
        /// </summary>
        public static AnimalData ToDataObject(this CattleLivestockDataV2 data)
        {
            if (data == null)
                return null;

            return new AnimalData
                   {
                       EarTagNumber = data.EarTagNumber,
                       Name = data.Name,
                       BirthDate = data.BirthDate,
                       ArrivalDate = data.ArrivalDate,
                       LeavingDate = data.LeavingDate,
                       Gender = data.Gender,
                       CattleHistoryState = data.CattleHistoryState,
                       Race = data.Race,
                       RaceColor = data.RaceColor
                   };
        }

        /// <summary>
        /// Returns an array, and like the mother list mapper requires a non-null collection.
        /// </summary>
        public static AnimalData[] ToDataObject(this IEnumerable<CattleLivestockDataV2> collection)
        {
            var result = collection.ToList();

            if (!result.Any())
                return Array.Empty<AnimalData>();

            var targetDataCollection = new AnimalData[result.Count];

            var index = 0;

            foreach (var data in result)
            {
                targetDataCollection[index] = data.ToDataObject();
                index = index + 1;
            }

            return targetDataCollection;
        }

        /// <summary>
        /// Only the ear tag number is carried over.
        /// </summary>
        public static EarTagData ToEarTagDataObject(this CattleEarTagData data)
        {
            if (data == null)
                return null;

            return new EarTagData
                   {
                       EarTagNumber = data.EarTagNumber
                   };
        }

        public static IEnumerable<EarTagData> ToEarTagDataObject(this IEnumerable<CattleEarTagData> collection)
        {
            // A null collection is treated as empty, so this mapper never throws on a missing
            // list.
            var result = collection?.ToList() ?? new List<CattleEarTagData>();

            if (!result.Any())
                return Array.Empty<EarTagData>();

            var targetDataCollection = new EarTagData[result.Count];

            var index = 0;

            foreach (var data in result)
            {
                targetDataCollection[index] = data.ToEarTagDataObject();
                index = index + 1;
            }

            return targetDataCollection;
        }

        /// <summary>
        /// Identity fields such as name, ear tag, race, gender and birth date come from
        /// BirthNotificationData, while parent names, parent race colors and health states come
        /// from the top level. BirthNotificationData is read without a null check, so a detail
        /// record without it throws NullReferenceException.
        /// </summary>
        public static AnimalDetailData ToDataObject(this CattleDetailData data)
        {
            if (data == null)
                return null;

            return new AnimalDetailData
                   {
                       MotherId = data.BirthNotificationData.EarTagNumberMother,
                       MotherName = data.NameMother,
                       MotherRace = data.RaceMother,
                       FatherId = data.BirthNotificationData.EarTagNumberFather,
                       FatherName = data.NameFather,
                       FatherRace = data.RaceFather,
                       IsMultipleBirth = data.BirthNotificationData.IsMultipleBirth,
                       BVDState = data.BvdState,
                       BLZState = data.BtState,
                       DeathDate = data.DeathDate,
                       PendulumHusbandry = data.PendulumHusbandry,
                       CurrentHusbandry = data.CurrentHusbandry,
                       AllYearHusbandry = data.AllYearHusbandry,
                       BreedOrganisation = data.BirthNotificationData.BreedingOrganisation,
                       BirthProcess = data.BirthNotificationData.BirthProcess,
                       BirthWeight = data.BirthNotificationData.BirthWeight,
                       IsCastrated = data.BirthNotificationData.IsCastrated,
                       IsPassportDesired = data.BirthNotificationData.IsPassportDesired,
                       GeneticMotherId = data.BirthNotificationData.EarTagNumberGeneticMother,
                       GeneticMotherInseminationDate = data.BirthNotificationData.InseminationDate,
                       Name = data.BirthNotificationData.Name,
                       EarTagNumber = data.BirthNotificationData.EarTagNumber,
                       RaceColor = data.BirthNotificationData.RaceColor,
                       Race = data.BirthNotificationData.Race,
                       Gender = data.BirthNotificationData.Gender,
                       BirthDate = data.BirthNotificationData.BirthDate,
                       Beefiness = data.Beefiness,
                       CattleTypeOfUse = data.CattleTypeOfUse,
                       Deformations = data.Deformations,
                       FatTissue = data.FatTissue,
                       FirstCalvingDate = data.FirstCalvingDate,
                       LongName = data.LongName,
                       RaceColorFather = data.RaceColorFather,
                       RaceColorMother = data.RaceColorMother,
                       SlaughterCategory = data.SlaughterCategory,
                       TypeOfUseDate = data.TypeOfUseDate
                   };
        }

        /// <summary>
        /// Null and empty collections both give an empty array; each element is mapped by the
        /// single-stay overload.
        /// </summary>
        public static IEnumerable<AnimalStayData> ToAnimalHistoryObject(
            this IEnumerable<CattleStayDataV3> collection)
        {
            var result = collection?.ToList() ?? new List<CattleStayDataV3>();

            if (!result.Any())
                return Array.Empty<AnimalStayData>();

            var targetDataCollection = new AnimalStayData[result.Count];

            var index = 0;

            foreach (var cattleStayData in result)
            {
                targetDataCollection[index] = cattleStayData.ToAnimalHistoryObject();
                index = index + 1;
            }

            return targetDataCollection;
        }

        /// <summary>
        /// StayAddress is always set to an empty string; the address is carried in its parts
        /// Street, ZipCode and City. CattleStayState is exposed as AnimalStayState.
        /// </summary>
        public static AnimalStayData ToAnimalHistoryObject(this CattleStayDataV3 cattleStayData)
        {
            if (cattleStayData == null)
                return null;

            return new AnimalStayData
                   {
                       ArrivalDate = cattleStayData.ArrivalDate,
                       ArrivalNotificationDate = cattleStayData.ArrivalNotificationDate,
                       ArrivalNotificationType = cattleStayData.ArrivalNotificationType,
                       CountryOrigin = cattleStayData.CountryOrigin,
                       VALMELINNumberOrigin = cattleStayData.VALMELINNumberOrigin,
                       VALMELINNumberStay = cattleStayData.VALMELINNumberStay,
                       StayAddress = string.Empty,
                       AnimalHusbandryName = cattleStayData.AnimalHusbandryName,
                       Street = cattleStayData.Street,
                       ZipCode = cattleStayData.ZipCode,
                       City = cattleStayData.City,
                       LeavingDate = cattleStayData.LeavingDate,
                       LeavingNotificationDate = cattleStayData.LeavingNotificationDate,
                       LeavingNotificationType = cattleStayData.LeavingNotificationType,
                       AnimalStayState = cattleStayData.CattleStayState,
                       Area = cattleStayData.Area
                   };
        }

        /// <summary>
        /// Builds the one-entry working focus array the service requests take, pairing the caller's
        /// number with the focus type.
        /// </summary>
        public static WorkingFocusArray ToWorkingFocusArrayWithVALMELINNumber(this WorkingFocusType workingFocusType,
                                                                         int valmelinNumber)
        {
            return new WorkingFocusArray
                   {
                       new AnimalTracing.WorkingFocus
                       {
                           // The enum is cast to int because the service type stores the focus
                           // type as a number.
                           VALMELINNumber = valmelinNumber,
                           WorkingFocusType = (int) workingFocusType
                       }
                   };
        }

        /// <summary>
        /// The deceased date becomes the request's EventDate; there is no null guard, so a null
        /// data object throws NullReferenceException.
        /// </summary>
        public static CattleNotificationRequest ToCattleNotificationRequest(
            this DeceasedNotificationData data, int valmelinNumber)
        {
            return new CattleNotificationRequest
                   {
                       EarTagNumber = data.EarTagNumber,
                       EventDate = data.DeceasedDate,
                       VALMELINNumber = valmelinNumber
                   };
        }

        /// <summary>
        /// TimeOfDeath is cast to its integer value for DeathBirthTime; the remaining fields are
        /// copied one to one.
        /// </summary>
        public static CattleDeathBirthData ToCattleDeathBirthData(this DeathBirthNotificationData data)
        {
            return new CattleDeathBirthData
                   {
                       BirthDate = data.BirthDate,
                       BirthProcess = data.BirthProcess,
                       BirthWeight = data.BirthWeight,
                       BreedingOrganisation = data.BreedingOrganisation,
                       DeathBirthTime = (int) data.TimeOfDeath,
                       EarTagNumberFather = data.EarTagNumberFather,
                       EarTagNumberGeneticMother = data.EarTagNumberGeneticMother,
                       EarTagNumberMother = data.EarTagNumberMother,
                       Gender = data.Gender,
                       InseminationDate = data.InseminationDate,
                       IsMultipleBirth = data.IsMultipleBirth,
                       Race = data.Race,
                       RaceColor = data.RaceColor
                   };
        }

        /// <summary>
        /// The name is lowercased and searched: "Testbetrieb" and "QS-Hof" both give "qs", any
        /// other name gives an empty string. A null Name throws NullReferenceException.
        /// </summary>
        public static string GetPrefixEnvironmentName(this IOAuthUserInfo oAuthUserInfo)
        {
            var prefix = string.Empty;

            if (oAuthUserInfo.Name.ToLower().Contains("test") || oAuthUserInfo.Name.ToLower().Contains("{test}"))
            {
                prefix = "qs";
            }

            if (oAuthUserInfo.Name.ToLower().Contains("qs") || oAuthUserInfo.Name.ToLower().Contains("{qs}"))
            {
                prefix = "qs";
            }

            return prefix;
        }
		
        /// <summary>
        /// Same rules as the OAuth overload, so a change to one should be made to both.
        /// </summary>
        public static string GetPrefixEnvironmentName(this UserInfo userInfo)
        {
            var prefix = string.Empty;

            if (userInfo.Name.ToLower().Contains("test") || userInfo.Name.ToLower().Contains("{test}"))
            {
                prefix = "qs";
            }

            if (userInfo.Name.ToLower().Contains("qs") || userInfo.Name.ToLower().Contains("{qs}"))
            {
                prefix = "qs";
            }

            return prefix;
        }
    }
}
