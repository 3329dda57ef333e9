/*
 * Declares an animal-tracing service client in which each operation returns a Task of its own
 * response type. The Get methods read husbandry, cattle, code and equid data, and the Write and
 * Create methods submit notifications, ear tag orders and documents. Many cattle calls take a
 * WorkingFocusArray or WorkingFocus alongside the ear tag or dates. SetConfiguration is the one
 * synchronous member, and it hands over an IWebserviceConfiguration with credentials, language
 * code and URL.
 */
using System;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing.DeformationDataObjects;

namespace VALMELIN.AnimalTracing
{
    public interface IAnimalTracing
    {
        #region Methods

        Task<VersionResponse> VersionAsync();

        Task<GetAnimalHusbandryAddressResponse> GetAnimalHusbandryAddressAsync();

        Task<GetRegisteredGeneraResponse> GetRegisteredGeneraAsync();

        /// <summary>
        /// The method name carries no version, but the result type is the V3 history response.
        /// </summary>
        Task<GetCattleHistoryV3Response> GetCattleHistoryAsync(
            WorkingFocusArray workingFocus,
            String earTagNumber);

        /// <summary>
        /// Returns the V2 livestock response, and the interface sets no rule that searchDateFrom
        /// must precede searchDateTo.
        /// </summary>
        Task<GetCattleLivestockV2Response> GetCattleLivestockAsync(
            WorkingFocusArray workingFocus,
            DateTime searchDateFrom,
            DateTime searchDateTo);

        /// <summary>
        /// GetCattleDetailV3Async below takes the same arguments and returns the V3 detail type
        /// instead.
        /// </summary>
        Task<GetCattleDetailResponse> GetCattleDetailAsync(
            WorkingFocusArray workingFocus,
            String earTagNumber);

        Task<GetCattleEarTagsResponse> GetCattleEarTagsAsync(Boolean onStock);

        /// <summary>
        /// The status result type is V2 even though the method name has no version.
        /// </summary>
        Task<GetCattleStatusV2Response> GetCattleStatusAsync(String earTagNumber);

        Task<WriteCattleArrivalBatchNotificationResponse> WriteCattleArrivalBatchNotificationAsync(CattleArrivalDataArray arrivalData);

        /// <summary>
        /// Returns a Task despite lacking the Async suffix. WritePigEntryMovementV2Async takes a
        /// pig category and two VALMELIN numbers in place of originHusbandry.
        /// </summary>
        Task<WritePigEntryMovementResponse> WritePigEntryMovement(int originHusbandry, int numberOfAnimals, DateTime eventDate);

        Task<WriteCattleLeavingBatchNotificationResponse> WriteCattleLeavingBatchNotificationAsync(CattleLeavingDataArray leavingData);

        Task<WriteNewEarTagOrderResponse> WriteNewEarTagOrderAsync(Int32 earTagType, Int32 amount);

        /// <summary>
        /// genus is a plain Int32 rather than the Genus enum. Both ear sides are nullable, so
        /// either side may be left unstated.
        /// </summary>
        Task<WriteReplacementEarTagOrderResponse> WriteReplacementEarTagOrderAsync(
            Int32 genus,
            String earTagNumber,
            Boolean? leftEarTag,
            Boolean? rightEarTag);

        Task<WriteCattleBirthNotificationResponse> WriteCattleBirthNotificationAsync(CattleBirthData cattleBirthData);

        Task<WriteCattleDeceasedNotificationResponse> WriteCattleDeceasedNotificationAsync(CattleNotificationRequest request);

        Task<WriteCattleDeathBirthNotificationResponse> WriteCattleDeathBirthNotificationAsync(CattleDeathBirthData data);

        /// <summary>
        /// Returns void, so it gives no sign of whether the configuration was accepted.
        /// </summary>
        void SetConfiguration(IWebserviceConfiguration configuration);

        Task<WriteCattleDeformationNotificationResponse> WriteCattleDeformationNotificationAsync(string eartagNumber, int key);

        /// <summary>
        /// The default argument is compiled into each caller, so changing it reaches a caller only
        /// once that caller is rebuilt.
        /// </summary>
        Task<GetCodesResponse> GetCodesAsync(string type = "CattleDeformationType");

        Task<GetCattleOffspringsResponse> GetCattleOffspringsAsync(WorkingFocusArray workingFocus, string earTagNumberMother);

        Task<GetCattleDetailV3Response> GetCattleDetailV3Async(WorkingFocusArray workingFocus, String earTagNumber);

        Task<GetWorkingFocusListResponse> GetWorkingFocusListAsync();

        Task<GetEquidDetailResponse> GetEquidDetailAsync(EquidDetailRequest request);

        Task<CreateCattlePaperAccompanyingDocumentResponse> CreateCattlePaperAccompanyingDocumentAsync(CreateCattlePaperAccompanyingDocumentRequest request);

        Task<CheckCattlePotentialPregnancyResponse> CheckCattlePotentialPregnancyAsync(CheckCattlePotentialPregnancyRequest request);

        /// <summary>
        /// pigCategory comes from the DrateRio enumerations, not from this namespace.
        /// </summary>
        Task<WritePigEntryMovementV2Response> WritePigEntryMovementV2Async(DateTime eventDate, int numberOfAnimals, DrateRio.Enumerations.UsedForDatabase.EnumPigCategory pigCategory, int reportingValmelinNumber, int sourceHusbandryValmelinNumber);

        /// <summary>
        /// labelOrganizationKey may be null, while the label ear tag type and the amount are
        /// required.
        /// </summary>
        Task<WriteNewLabelEartagOrderV2Response> WriteNewLabelEarTagOrderV2Async(AppDeviceInfoMetadata appDeviceInfo, WorkingFocus workingFocus, int labelEarTagType, int amount, int? labelOrganizationKey);

        Task<GetCattlesPerLeavingDateResponse> GetCattlesPerLeavingDateAsync(int valmelinNumber, DateTime leavingDate);

        /// <summary>
        /// valmelinNumber may be null when no husbandry number is given.
        /// </summary>
        Task<WriteCattleYardSlaughterNotificationResponse> WriteCattleYardSlaughterNotificationAsync(DateTime slaughterDate, string earTagNumber, int? valmelinNumber);

        Task<GetAnimalHusbandryMembershipsResponse> GetAnimalHusbandryMembershipsAsync();

        /// <summary>
        /// Takes a single request object for the whole batch rather than one call per animal.
        /// </summary>
        Task<WriteCattleBreedingAttributesBatchResponse> WriteCattleBreedingAttributesBatchAsync(WriteCattleBreedingAttributesBatchRequest request);

        #endregion
    }
}
