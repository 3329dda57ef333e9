/*
 * Turns domain enum values and a few numeric codes into display text taken from the Localized
 * resources, mostly with one switch per type that picks a resource property. The methods differ in
 * how they treat a value that has no text. Some return an empty string, one falls back to a
 * default text, and others throw ArgumentOutOfRangeException or InvalidEnumArgumentException, so a
 * caller must know which kind it calls. GetEstrusCategoryList and GetRaceColorList build picker
 * lists by walking Enum.GetValues and reusing the single-value methods for each text.
 */
using IxnoVan.Domain.Enums;
using IxnoVan.Enums;
using IxnoVan.Localizations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VALMELIN.AnimalTracing;

namespace IxnoVan.Utilities
{
    public static class LocalizationUtil
    {
        /// <summary>
        /// Each of the five notification event types has its own text; any other value keeps the
        /// initial empty string, so an unexpected event type shows as blank instead of throwing.
        /// </summary>
        public static string GetBreedingNotificationEventType(BreedingNotificationEventType notificationEventTypeId)
        {
            string notifType = String.Empty;

            switch (notificationEventTypeId)
            {
                case BreedingNotificationEventType.BeginningOfHeatDetection:
                    notifType = Localized.EventTypeBeginningOfHeatDetection;
                    break;
                case BreedingNotificationEventType.NextEstrus:
                    notifType = Localized.EventTypeNextEstrus;
                    break;
                case BreedingNotificationEventType.PregnancyControl:
                    notifType = Localized.EventTypePregnancyControl;
                    break;
                case BreedingNotificationEventType.DryOff:
                    notifType = Localized.EventTypeDryOff;
                    break;
                case BreedingNotificationEventType.EstimatedCalving:
                    notifType = Localized.EventTypeEstimatedCalving;
                    break;
                default:
                    break;
            }

            return notifType;
        }

        /// <summary>
        /// Handles only Schwach to Abbluten; DoctorOrder and any other value give an empty string.
        /// </summary>
        public static string GetEstrusCategoryText(EstrusCategoryEnum estrusCategoryEnum)
        {
            var estrusCategory = "";
            switch (estrusCategoryEnum)
            {
                case EstrusCategoryEnum.Schwach:
                    estrusCategory = Localized.EstrusCategory10;
                    break;
                case EstrusCategoryEnum.Normal:
                    estrusCategory = Localized.EstrusCategory20;
                    break;
                case EstrusCategoryEnum.Stark:
                    estrusCategory = Localized.EstrusCategory30;
                    break;
                case EstrusCategoryEnum.Abbluten:
                    estrusCategory = Localized.EstrusCategory40;
                    break;
                default:
                    break;
            }
            return estrusCategory;
        }

        /// <summary>
        /// Extension used for inseminator orders; the keys are numbered 1, 2, 3 and 5, with
        /// DoctorOrder on 5, and any value outside these four cases throws instead of returning
        /// empty as the EstrusCategoryEnum overload does.
        /// </summary>
        public static string GetEstrusCategoryText(this InseminatorOrderingEstrusCategory estrusCategory)
        {
            string result;
            switch (estrusCategory)
            {
                case InseminatorOrderingEstrusCategory.Weak:
                    result = Localized.InseminatorOrderingEstrusCategory1;
                    break;
                case InseminatorOrderingEstrusCategory.Normal:
                    result = Localized.InseminatorOrderingEstrusCategory2;
                    break;
                case InseminatorOrderingEstrusCategory.Strong:
                    result = Localized.InseminatorOrderingEstrusCategory3;
                    break;
                case InseminatorOrderingEstrusCategory.DoctorOrder:
                    result = Localized.InseminatorOrderingEstrusCategory5;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(estrusCategory), estrusCategory, null);
            }

            return result;
        }

        /// <summary>
        /// DoctorOrder is left out so a picker only offers real heat categories; the order follows the
        /// enum's declared values, not the display text.
        /// </summary>
        public static List<Tuple<EstrusCategoryEnum, string>> GetEstrusCategoryList()
        {
            // Each text comes from GetEstrusCategory, and, unlike in GetRaceColorList, an entry is
            // kept even when its text is empty.
            return Enum.GetValues(typeof(EstrusCategoryEnum)).Cast<EstrusCategoryEnum>().
                Where(value => value != EstrusCategoryEnum.DoctorOrder).
                Select(value => new Tuple<EstrusCategoryEnum, string>(
                    value,
                    GetEstrusCategory(value))).
                ToList();
        }

        /// <summary>
        /// Undefined values, such as a number cast to the enum, return the empty string without
        /// reaching a switch; defined values go to the EstrusCategoryEnum overload of
        /// GetEstrusCategoryText, not to the InseminatorOrderingEstrusCategory extension.
        /// </summary>
        public static string GetEstrusCategory(EstrusCategoryEnum estrusCategoryEnum)
        {
            string estrusCategory = String.Empty;

            if (Enum.IsDefined(typeof(EstrusCategoryEnum), estrusCategoryEnum))
            {
                estrusCategory = GetEstrusCategoryText(estrusCategoryEnum);
            }

            return estrusCategory;
        }

        /// <summary>
        /// Any status not listed, including undefined values, falls back to the BreedingStatus01
        /// text. NotPregnant maps to 04 although it is listed after 05 and 06.
        /// </summary>
        public static string GetCattleHistoryTranslation(this BreedingStatusEnum breedingStatusEnum)
        {
            string retType = String.Empty;

            switch (breedingStatusEnum)
            {
                case BreedingStatusEnum.Cyclic:
                    retType = Localized.BreedingStatus02;
                    break;
                case BreedingStatusEnum.Inseminated:
                    retType = Localized.BreedingStatus03;
                    break;
                case BreedingStatusEnum.Pregnant:
                    retType = Localized.BreedingStatus05;
                    break;
                case BreedingStatusEnum.DriedOff:
                    retType = Localized.BreedingStatus06;
                    break;
                case BreedingStatusEnum.NotPregnant:
                        retType = Localized.BreedingStatus04;
                    break;
                default:
                    retType = Localized.BreedingStatus01;
                    break;
            }

            return retType;
        }

        /// <summary>
        /// Null and any code other than 201, 202 or 203 both yield an empty string; each of those
        /// three codes reads the resource property whose name ends in the same number.
        /// </summary>
        public static string GetFlhbStatusTranslation(int? flhbStatus)
        {
            if (flhbStatus == null)
                return String.Empty;

            string retType = String.Empty;

            switch (flhbStatus)
            {
                case 201:
                    retType = Localized.FlhbStatusText201;
                    break;
                case 202:
                    retType = Localized.FlhbStatusText202;
                    break;
                case 203:
                    retType = Localized.FlhbStatusText203;
                    break;
            }

            return retType;
        }

        /// <summary>
        /// Builds the resource key from the id, so id 3 looks up MedicineText3;
        /// ResourceManager.GetString returns null, not an empty string, when no resource has that
        /// key, so callers can receive null.
        /// </summary>
        public static string GetMedicineUnitText(int selectedMedicineUnitId)
        {
            var key = "MedicineText" + selectedMedicineUnitId;
            return Localized.ResourceManager.GetString(key);
        }

        /// <summary>
        /// None is the no-selection value and shows as empty; other unhandled values throw.
        /// The resource key numbers do not follow the enum order.
        /// </summary>
        public static string GetTrademarkProgramText(this TrademarkProgramEnum selectedTrademarkProgram)
        {
            switch (selectedTrademarkProgram)
            {
                case TrademarkProgramEnum.None:
                    return string.Empty;
                case TrademarkProgramEnum.NaturaVeal:
                    return Localized.TrademarkProgramText1;
                case TrademarkProgramEnum.NaturaBeef:
                    return Localized.TrademarkProgramText2;
                case TrademarkProgramEnum.VkmaNatura:
                    return Localized.TrademarkProgramText7;
                default:
                    throw new ArgumentOutOfRangeException(nameof(selectedTrademarkProgram), selectedTrademarkProgram, null);
            }
        }

        /// <summary>
        /// None shows as empty; any other unhandled value throws.
        /// </summary>
        public static string GetBrokerText(this BrokerEnum selectedBroker)
        {
            switch (selectedBroker)
            {
                case BrokerEnum.None:
                    return string.Empty;
                case BrokerEnum.Vianco:
                    return Localized.BorkerText1;
                case BrokerEnum.Viegut:
                    return Localized.BorkerText2;
                default:
                    throw new ArgumentOutOfRangeException(nameof(selectedBroker), selectedBroker, null);
            }
        }

        /// <summary>
        /// Other maps to the key numbered 99, not to the next number after AgeRemountingHerd.
        /// </summary>
        public static string GetExitReasonText(ExitReason exitReason)
        {
            switch (exitReason)
            {
                // NotDefined is a real case with its own text, ExitReason0, so only values outside
                // the ten listed members reach the throwing default.
                case ExitReason.NotDefined:
                    return Localized.ExitReason0;
                case ExitReason.StomachDisorder:
                    return Localized.ExitReason1;
                case ExitReason.InsufficientFertility:
                    return Localized.ExitReason2;
                case ExitReason.CalvingDisorder:
                    return Localized.ExitReason3;
                case ExitReason.UdderDisease:
                    return Localized.ExitReason4;
                case ExitReason.ClawDisease:
                    return Localized.ExitReason5;
                case ExitReason.InadequatePerformance:
                    return Localized.ExitReason6;
                case ExitReason.Accident:
                    return Localized.ExitReason7;
                case ExitReason.AgeRemountingHerd:
                    return Localized.ExitReason8;
                case ExitReason.Other:
                    return Localized.ExitReason99;
                default:
                    throw new ArgumentOutOfRangeException(nameof(exitReason), exitReason, null);
            }
        }

        /// <summary>
        /// Null means nothing was chosen and gives an empty string; a value that is not a member of
        /// SexingMethod throws before the switch, so the default branch is reached only by a
        /// defined member without a case of its own.
        /// </summary>
        public static string GetSexingMethod(SexingMethod? sexingMethod)
        {
            if (!sexingMethod.HasValue)
            {
                return string.Empty;
            }

            // The argument is still the nullable here; because it has a value it is boxed as a
            // plain SexingMethod, which Enum.IsDefined accepts.
            if (!Enum.IsDefined(typeof(SexingMethod), sexingMethod))
            {
                throw new ArgumentOutOfRangeException(nameof(sexingMethod), $"Value should be defined in the {nameof(SexingMethod)} enum.");
            }

            switch (sexingMethod)
            {
                // Zero, the default value of any enum, and UnknownSexingMethod share the
                // SexingMethod0 text, so an uninitialised value is shown the same way as an
                // explicit unknown.
                case (SexingMethod)0:
                case SexingMethod.UnknownSexingMethod:
                    return Localized.SexingMethod0;
                case SexingMethod.Sexcel:
                    return Localized.SexingMethod1;
                case SexingMethod.SexedUltra4M:
                    return Localized.SexingMethod2;
                case SexingMethod.SexBeltsvilleTechnology:
                    return Localized.SexingMethod3;
                case SexingMethod.Spermvital:
                    return Localized.SexingMethod4;
                case SexingMethod.Untreated:
                    return Localized.SexingMethod5;
                default:
                    throw new ArgumentOutOfRangeException(nameof(sexingMethod), sexingMethod, null);
            }
        }

        /// <summary>
        /// Rejects undefined values first with a message naming the enum; a defined member without
        /// a case still throws from the default branch, but without that message. The five texts
        /// are shared with the InBreedingDegreeInfoBullType overload.
        /// </summary>
        public static string GetBullType(this BullType bullType)
        {
            if (!Enum.IsDefined(typeof(BullType), bullType))
            {
                throw new ArgumentOutOfRangeException(nameof(bullType), $"Value should be defined in the {nameof(BullType)} enum.");
            }

            switch (bullType)
            {
                case BullType.FromSeedStock:
                    return Localized.BullType0;
                case BullType.FromShbBreedingBullList:
                    return Localized.BullType1;
                case BullType.FromBreedingBullListBvch:
                    return Localized.BullType2;
                case BullType.FromTheBullList:
                    return Localized.BullType3;
                case BullType.ManualEntry:
                    return Localized.BullType4;
                default:
                    throw new ArgumentOutOfRangeException(nameof(bullType), bullType, null);
            }
        }

        /// <summary>
        /// The five names shared with BullType reuse the BullType0 to BullType4 texts, and
        /// NaturalSire has its own inbreeding text.
        /// </summary>
        public static string GetBullType(this InBreedingDegreeInfoBullType bullType)
        {
            if (!Enum.IsDefined(typeof(InBreedingDegreeInfoBullType), bullType))
            {
                throw new ArgumentOutOfRangeException(nameof(bullType), $"Value should be defined in the {nameof(BullType)} enum.");
            }

            switch (bullType)
            {
                case InBreedingDegreeInfoBullType.FromSeedStock:
                    return Localized.BullType0;
                case InBreedingDegreeInfoBullType.FromShbBreedingBullList:
                    return Localized.BullType1;
                case InBreedingDegreeInfoBullType.FromBreedingBullListBvch:
                    return Localized.BullType2;
                case InBreedingDegreeInfoBullType.FromTheBullList:
                    return Localized.BullType3;
                case InBreedingDegreeInfoBullType.ManualEntry:
                    return Localized.BullType4;
                case InBreedingDegreeInfoBullType.NaturalSire:
                    return Localized.InbreedingInfoNaturalSire;
                default:
                    throw new ArgumentOutOfRangeException(nameof(bullType), bullType, null);
            }
        }

        /// <summary>
        /// Get fatehr entry method localized text.
        /// </summary>
        /// <param name="fatherEntryMethod">Fatehr entry method.</param>
        /// <returns>Fatehr entry method localized text.</returns>
        public static string GetFatherEntryMethodText(this FatherEntryMethod fatherEntryMethod)
        {
            // Undefined values throw InvalidEnumArgumentException, which carries the numeric value
            // and the enum type, while defined values without a case throw
            // ArgumentOutOfRangeException. Both derive from ArgumentException, so catching that
            // type handles either failure.
            if (!Enum.IsDefined(typeof(FatherEntryMethod), fatherEntryMethod))
            {
                throw new InvalidEnumArgumentException(nameof(fatherEntryMethod), (int)fatherEntryMethod, typeof(FatherEntryMethod));
            }

            switch (fatherEntryMethod)
            {
                case FatherEntryMethod.FatherValidatedByAldeRo:
                    return Localized.FatherMethodFatherValidatedByAldeRo;
                case FatherEntryMethod.ManualInput:
                    return Localized.FatherMethodManualInput;
                case FatherEntryMethod.SireUnknown:
                    return Localized.FatherMethodSireUnknown;
                case FatherEntryMethod.NaturalSire:
                    return Localized.FatherMethodNaturalSire;
                case FatherEntryMethod.FromSemenStore:
                    return Localized.FatherMethodFromSemenStore;
                case FatherEntryMethod.FromBreedingBullListShb:
                    return Localized.FatherMethodFromBreedingBullListShb;
                case FatherEntryMethod.FromBreedingBullListBvch:
                    return Localized.FatherMethodFromBreedingBullListBvch;
                case FatherEntryMethod.FromMeatBreedList:
                    return Localized.FatherMethodFromMeatBreedList;
                default:
                    throw new ArgumentOutOfRangeException(nameof(fatherEntryMethod), fatherEntryMethod, null);
            }
        }

        /// <summary>
        /// Only SeldaDexSwineEarTags has a text; every other value, including Default, shows
        /// as empty.
        /// </summary>
        public static string GetTranslatedLabelEarTagType(Domain.Enums.LabelEartagType labelEarTagType)
        {
            switch (labelEarTagType)
            {
                case Domain.Enums.LabelEartagType.Default:
                    return string.Empty;
                case Domain.Enums.LabelEartagType.SeldaDexSwineEarTags:
                    return Localized.lblLabelEarTagTypeName11;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Each of the three document options has its own label; any other value throws.
        /// </summary>
        public static string GetAccompanyingDocumentTypeText(Domain.Enums.LeavingAnimalsAccompanyingDocumentType documentType)
        {
            switch (documentType)
            {
                case Domain.Enums.LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument:
                    return Localized.lblWithoutAccompanyingDocument;
                case Domain.Enums.LeavingAnimalsAccompanyingDocumentType.WithAccompanyingDocument:
                    return Localized.lblWithAccompanyingDocument;
                case Domain.Enums.LeavingAnimalsAccompanyingDocumentType.OnlyAccompanyingDocument:
                    return Localized.lblOnlyAccompanyingDocument;
                default:
                    throw new ArgumentOutOfRangeException(nameof(documentType), documentType, null);
            }
        }

        public static IEnumerable<Tuple<CattleRaceColor, string>> GetRaceColorList(Domain.Enums.CattleRace race)
        {
            // AddRange runs the query once, so each color is translated here and the caller gets a
            // finished list, not a deferred query.
            var retVal = new List<Tuple<CattleRaceColor, string>>();
            // Colors are grouped by race in blocks of 10000: race value 2 gives the range 20000 up
            // to but not including 30000, so only CattleRaceColor members in that block are
            // considered.
            var raceMinimum = (int)race * 10000;
            var raceMaximum = ((int)race + 1) * 10000;
            var raceColors = Enum.GetValues(typeof(CattleRaceColor)).Cast<CattleRaceColor>().Where(p => (int)p >= raceMinimum && (int)p < raceMaximum)
                .Select(value =>
                {
                    var raceText = GetRaceColorTranslation(value);
                    // Null marks a color whose translation is null or empty; the following Where
                    // drops those entries instead of listing them blank.
                    return !String.IsNullOrEmpty(raceText) ? new Tuple<CattleRaceColor, string>(value, raceText) : null;
                }).Where(value => value != null);

            retVal.AddRange(raceColors);

            return retVal;
        }

        /// <summary>
        /// Return the race color string
        /// </summary>
        /// <param name="raceColor">The value from the enum CattleRaceColor</param>
        /// <returns></returns>
        public static string GetRaceColorTranslation(CattleRaceColor raceColor)
        {
            // Only defined members are translated, through RaceColorsUtility with their numeric
            // value; any other number gives an empty string, which GetRaceColorList treats as
            // having no text.
            return Enum.IsDefined(typeof(CattleRaceColor), (int)raceColor) 
                ? RaceColorsUtility.GetString((int)raceColor) 
                : String.Empty;
        }
    }
}
