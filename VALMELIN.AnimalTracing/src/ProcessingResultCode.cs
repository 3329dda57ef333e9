/*
 * Codes the outcome a service reports for each processed item. The value 1 means success, 2 to 37
 * and 40 name other outcomes, and 2978 to 2982 cover leaving-reason and slaughter-notification
 * checks.
 */
namespace VALMELIN.AnimalTracing
{
    public enum ProcessingResultCode
    {
        /// <summary>
        /// Ok further down shares the value 1, so Enum.GetName or ToString on 1 may return either
        /// name.
        /// </summary>
        OK = 1,
        InternalError = 2,
        UnknownUserId = 3,
        NoAuthorisation = 4,
        InvalidValmelinNumber = 5,
        InvalidLanguage = 6,
        InvalidEventDate = 7,
        InvalidNumberOfAnimals = 8,
        InvalidGroupAnimalWeight = 9,
        InvalidUELN = 10,
        /// <summary>
        /// The service already holds the same request; counted as success by the domain.
        /// </summary>
        Redundant = 11,
        DeadAnimal = 12,
        InvalidFromDate = 13,
        InvalidToDate = 14,
        InvalidCodeType = 15,
        InvalidManufacturerKey = 16,
        InvalidValidation = 17,
        ErrorDuringBatchProcessing = 18,
        InvalidEarTagNumber = 19,
        BatchMaxLengthExceeded = 20,
        InvalidDatabaseRecord = 21,
        InvalidDateRange = 22,
        NoRemainingQuota = 23,
        InvalidBzvAccount = 24,
        MissingInputParameter = 25,
        InvalidEarTagType = 26,
        InvalidGenus = 27,
        InvalidTypeOfUse = 28,
        NoRightOnCattle = 29,
        CreatingCattlePassportFailed = 30,
        CheckCattlePassportFailed = 31,
        CattlePassportNotDefined = 32,
        CattlePassportNotOk = 33,
        TemporaryOk = 34,
        MissingArrivalForCattle = 35,
        DeadlineExceeded = 36,
        DeformationAllreadyExistsForThisCattle = 37,
        /// <summary>
        /// The numbering skips 38 and 39, so a received 38 casts to an unnamed value whose ToString
        /// is just "38".
        /// </summary>
        WrongSex = 40,
        /// <summary>
        /// The codes jump from 40 to 2978 here, so a switch or range check written over 1 to 40
        /// misses these five codes.
        /// </summary>
        LeavingReasonOutOfRange = 2978,
        MainLeavingReasonBreedingOutOfRange = 2979,
        SecondLeavingReasonBreedingOutOfRange = 2980,
        SlaughterNotificationMissing = 2981,
        SlaughterNotificationAlreadyExisting = 2982,

        /// <summary>
        /// The domain's name for <see cref="OK"/>.
        /// </summary>
        Ok = OK,
    }
}
