using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing.DeformationDataObjects;
using VALMELIN.AnimalTracing;
using WorkingFocus = VALMELIN.AnimalTracing.WorkingFocus;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using WriteCattleDeformationNotificationResponse = VALMELIN.AnimalTracing.DeformationDataObjects.WriteCattleDeformationNotificationResponse;
using IDeathBirthNotificationManager = IxnoVan.Domain.Interfaces.IDeathBirthNotificationManager;
using System.Text;
using System.Collections.Generic;
using VALMELIN.Domain.Managers;
using IxnoVan.Common.Interfaces;
using DeathBirthNotificationManagerCore = VALMELIN.Domain.Managers.DeathBirthNotificationManager;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Implements <see cref="DeathBirthNotificationManagerCore">IxnoVanWS implementation of update new born animal and matching with mother to calf in Animal Tracing Register</see>.
    /// </summary>
    public class DeathBirthNotificationManager : DeathBirthNotificationManagerCore, IDeathBirthNotificationManager, IPossibleFathersProvider
    {
        private readonly IMessageHub _messageHub;
        private readonly IAnimalTracing _animalTracing;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly IPossibleFathersProvider _possibleFathersProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeathBirthNotificationManager"/> class.
        /// </summary>
        /// <param name="animalTracing"><see cref="IAnimalTracing">Animal tracing WS service.</see></param>
        /// <param name="messageHub"><see cref="IMessageHub">Global messaging service.</see></param>
        /// <param name="animalListManager"><see cref="IAnimalListManager">AnimalLst collection manager.</see></param>
        /// <param name="deformationManager"><see cref="IDeformationManager">Animal deformation manager.</see></param>
        /// <param name="valmelinNumberSelectionStatus"><see cref="IValmelinNumberSelectionStatus">VALMELIN number selection status.</see></param>
        /// <param name="webserviceConfigurator"><see cref="IWebserviceConfigurator">Webservice configurator.</see></param>
        /// <param name="currentLoginUserInfo">The current login VALMELIN user information.</param>
        /// <param name="possibleFathersProvider">The <see cref="IPossibleFathersProvider">provider of citle death birth possible father.</see></param>
        public DeathBirthNotificationManager(
            IAnimalTracing animalTracing,
            IMessageHub messageHub,
            IAnimalListManager animalListManager,
            IDeformationManager deformationManager,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            IWebserviceConfigurator webserviceConfigurator,
            ICurrentLoginUserInfo currentLoginUserInfo,
            IPossibleFathersProvider possibleFathersProvider)
            : base(animalTracing, messageHub, animalListManager, deformationManager)
        {
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
            _possibleFathersProvider = possibleFathersProvider ?? throw new ArgumentNullException(nameof(possibleFathersProvider));
        }

        /// <summary>
        /// See base.<br/>
        /// Override to submit death birth notification with the additional functionality to synchronize deformation to animal tracing register.
        /// </summary>
        /// <param name="deathBirthData">The <see cref="DeathBirthNotificationData">death birth notification data</see> containing the informations required for submitting.</param>
        /// <param name="deformationKey">The <see cref="int">deformation key</see> that this birth/death notification is belong to.</param>
        /// <returns>Success/failure message.</returns>
        public override async Task<string> SubmitDeathBirthNotificationAsync(DeathBirthNotificationData deathBirthData, int? deformationKey = null)
        {
            // The web service configuration is reset before the null guard runs, so a null
            // argument still triggers a reset.
            await _webserviceConfigurator.ResetDefaultConfigAsync();

            ParameterCheckHandler.ArgumentNullGuard(deathBirthData);

            // The birth or stillbirth report is sent first; if the register rejects it, a
            // DomainException is thrown before any malformation report is attempted.
            StringBuilder message = new StringBuilder();
            string submitDBNotificationSuccessMessage = await SubmitDeathBirthNotificationAsync(deathBirthData);
            message.AppendLine(submitDBNotificationSuccessMessage);
            // An empty string comes back when no deformation key was given, so the combined
            // message then holds only the register's description and a blank line.
            string submitMalformationNotificationSuccessMessage = await SubmitMalformationNotificationAsync(deathBirthData, deformationKey);
            message.AppendLine(submitMalformationNotificationSuccessMessage);

            
            // This is reached only when both submissions succeeded; any exception above means no
            // VALMELINNotificationSent message is published.
            await _messageHub.SendAsync(new VALMELINNotificationSent());

            return message.ToString();
        }

        /// <summary>
        /// Submits death birth notification data to VALMELIN AnimalTracing WS with error handling.
        /// </summary>
        /// <param name="deathBirthData">The <see cref="DeathBirthNotificationData">death birth notification data</see> containing the informations required for submitting.</param>
        /// <returns>Success/failure message.</returns>
        protected virtual async Task<string> SubmitDeathBirthNotificationAsync(DeathBirthNotificationData deathBirthData)
        {
            WriteCattleDeathBirthNotificationResponse responseWriteCattleDB = await AnimalTracingExceptionHandler.HandleRequestTaskAsync(
                _animalTracing.WriteCattleDeathBirthNotificationAsync(ToCattleDeathBirthData(deathBirthData)));
            // Status 1 is the only value treated as success. A null response, result or status
            // also fails this check.
            if (responseWriteCattleDB?.WriteCattleDeathBirthNotificationResult?.Result?.Status != (int)ProcessingResultStatus.OK)
            {
                // A null response reaches this line through the failed check above and still
                // throws DomainException here, with no description.
                throw new DomainException(string.Empty, responseWriteCattleDB?.WriteCattleDeathBirthNotificationResult?.Result?.Description);
            }

            return responseWriteCattleDB.WriteCattleDeathBirthNotificationResult?.Result?.Description;
        }

        /// <summary>
        /// Handles submitting malformation notification to the VALMELIN Deformation API.
        /// </summary>
        /// <param name="deathBirthData">Birth notification data.</param>
        /// <param name="deformationKey">The <see cref="int">deformation key</see> that this birth/death notification is belong to.</param>
        /// <returns>Success/failure message.</returns>
        protected virtual async Task<string> SubmitMalformationNotificationAsync(DeathBirthNotificationData deathBirthData, int? deformationKey)
        {
            StringBuilder successMessage = new StringBuilder();
            // Without a deformation key there is nothing to report, and no livestock lookup or
            // register call is made.
            if (!deformationKey.HasValue)
            {
                return string.Empty;
            }

            // From and to are both the birth date, so only animals tagged on that single day are
            // listed.
            AnimalData[] animalListResult = await GetAnimalListAsync(deathBirthData.BirthDate, deathBirthData.BirthDate);
            // Only ear tags starting with "ch 999" are considered, compared case-insensitively.
            // The digits are ordered as strings, not numbers, so the comparison is only correct
            // when the digit strings have equal length. For example, "CH 999.1234.5" sorts as
            // "99912345".
            string latestCalfEartag = animalListResult
                ?.Where(animalData => animalData.EarTagNumber.ToLowerInvariant().StartsWith("ch 999"))
                .OrderByDescending(animalData => new string(animalData.EarTagNumber.ToCharArray().Where(char.IsDigit).ToArray()))
                .FirstOrDefault()
                ?.EarTagNumber ?? string.Empty;

            WriteCattleDeformationNotificationResponse response = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _animalTracing.WriteCattleDeformationNotificationAsync(latestCalfEartag, deformationKey.Value));

            // A null response means the exception handler produced no result, so no malformation
            // text is added and no exception is thrown.
            if (response == null)
            {
                return string.Empty;
            }

            // The register's description serves both as the error text on failure and as the
            // success text on success.
            string animalTracingErrorMessage = response.WriteCattleDeformationNotificationResult.Result.Description;
            if (response.WriteCattleDeformationNotificationResult.Result.Status != (int)ProcessingResultStatus.OK)
            {
                throw new DomainException(
                    VALMELIN.Localizations.Localized.lblMalformation,
                    animalTracingErrorMessage);
            }

            // The leading blank line separates the malformation section from the birth
            // notification message in the combined result.
            successMessage.AppendLine();
            successMessage.AppendLine($"{VALMELIN.Localizations.Localized.lblMalformation}:");
            successMessage.AppendLine(animalTracingErrorMessage);

            return successMessage.ToString();
        }

        /// <summary>
        /// Creates the <see cref="CattleDeathBirthData"/> from <see cref="DeathBirthNotificationData"/>.
        /// </summary>
        /// <param name="data">The <see cref="DeathBirthNotificationData">death birth notification data.</see></param>
        /// <returns><see cref="CattleDeathBirthData">Cattle Death Birth Data</see>.</returns>
        internal static CattleDeathBirthData ToCattleDeathBirthData(DeathBirthNotificationData data)
        {
            // Only a non-empty father ear tag is checked; a null or empty value is passed on
            // unchanged.
            string fatherEarTagNumber = !string.IsNullOrEmpty(data.EarTagNumberFather) ? ValidateFatherEarTagNumberFormatIfForeign(data.EarTagNumberFather) : data.EarTagNumberFather;

            return new CattleDeathBirthData()
            {
                BirthDate = data.BirthDate,
                BirthProcess = data.BirthProcess,
                BirthWeight = data.BirthWeight,
                BreedingOrganisation = data.BreedingOrganisation,
                DeathBirthTime = (int)data.TimeOfDeath,
                EarTagNumberFather = fatherEarTagNumber,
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
        /// Checks if the <paramref name="earTagNumber"/> parameter is a foreign animal eartag number and if so converts it to the validated eartag length.<br/>
        /// If the parameter is a local animal eartag number, it will return as-is.
        /// </summary>
        /// <param name="earTagNumber">Calf father ear tag number to validate..</param>
        /// <returns>Validated ear tag number.</returns>
        internal static string ValidateFatherEarTagNumberFormatIfForeign(string earTagNumber)
        {
            // Foreign tags are normalised to the validated length, while local tags are kept
            // exactly as entered.
            return !EartagUtil.IsLocal(earTagNumber)
                ? EartagUtil.ToValidatedLengthEartagNumber(earTagNumber)
                : earTagNumber;
        }

        /// <summary>
        /// Gets a list of animal that is ear-tag-sealed between the parameters <paramref name="fromDate"/> and <paramref name="toDate"/>.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <returns>A collection of <see cref="AnimalData">AnimalData</see>.</returns>
        protected virtual async Task<AnimalData[]> GetAnimalListAsync(DateTime fromDate, DateTime toDate)
        {
            // Without a selected VALMELIN number or a logged-in user, no livestock query is made and an
            // empty array is returned.
            if (_valmelinNumberSelectionStatus.CurrentValmelinNumber == null || _currentLoginUserInfo.CurrentUser == null)
            {
                return Array.Empty<AnimalData>();
            }

            // The query is scoped to the current VALMELIN number, which acts as the husbandry
            // organisation.
            WorkingFocusArray workingFocus = new WorkingFocusArray
            {
                new WorkingFocus
                {
                    VALMELINNumber = _valmelinNumberSelectionStatus.CurrentValmelinNumber.Value,
                    WorkingFocusType = (int)WorkingFocusType.Husbandry
                }
            };

            GetCattleLivestockV2Response responseGetCattleLivestock = await AnimalTracingExceptionHandler.HandleRequestTaskAsync(
                _animalTracing.GetCattleLivestockAsync(workingFocus, fromDate, toDate));
            // A null response or an empty or missing detail list both produce an empty array,
            // never null.
            if (responseGetCattleLivestock == null || (responseGetCattleLivestock.GetCattleLivestockV2Result?.Resultdetails?.Count ?? 0) <= 0)
            {
                return Array.Empty<AnimalData>();
            }

            return CattleLivestockDataV2ToCollectionDataObject(responseGetCattleLivestock.GetCattleLivestockV2Result.Resultdetails);
        }

        /// <summary>
        /// Converts a collection of <paramref name="collection"/> of <see cref="CattleLivestockDataV2"/> to a collection of <see cref="AnimalData"/>.
        /// </summary>
        /// <param name="collection">The <see cref="CattleLivestockDataV2">cattle livestock data</see> collection.</param>
        /// <returns>A collection of <see cref="AnimalData">animal data.</see></returns>
        internal static AnimalData[] CattleLivestockDataV2ToCollectionDataObject(IEnumerable<CattleLivestockDataV2> collection)
        {
            // An existing IList is reused so the collection is not copied; other sequences are
            // enumerated once into a list.
            IList<CattleLivestockDataV2> lstCollection = collection as IList<CattleLivestockDataV2> ?? collection.ToList();

            if (!lstCollection.Any())
            {
                return Array.Empty<AnimalData>();
            }

            AnimalData[] returnArray = new AnimalData[lstCollection.Count];

            int i = 0;
            foreach (CattleLivestockDataV2 cld in lstCollection)
            {
                // Null entries stay null in the array, because
                // CattleLivestockDataV2ToAnimalDataObject returns null for them.
                returnArray[i] = CattleLivestockDataV2ToAnimalDataObject(cld);
                i += 1;
            }

            return returnArray;
        }

        /// <summary>
        /// Converts the <paramref name="data"/> of <see cref="CattleLivestockDataV2"/> to <see cref="AnimalData"/>.
        /// </summary>
        /// <param name="data">The <see cref="CattleLivestockDataV2">cattle livestock data</see>.</param>
        /// <returns><see cref="AnimalData">animal data.</see></returns>
        internal static AnimalData CattleLivestockDataV2ToAnimalDataObject(CattleLivestockDataV2 data)
        {
            if (data == null)
            {
                return null;
            }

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

        /// <inheritdoc />
        public virtual async Task<IEnumerable<IBirthPossibleFatherBull>> GetZoPossibleFathersAsync(DateTime birthDate, string cowEarTagNumber)
        {
            // The configuration is reset before delegating to the wrapped provider, the same way
            // the submission path does.
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _possibleFathersProvider.GetZoPossibleFathersAsync(birthDate, cowEarTagNumber));
        }

        /// <inheritdoc />
        public virtual Task<IEnumerable<IBirthPossibleFatherBull>> GetNaturalBullsAsPossibleFathersAsync()
        {
            // These sources return a completed task holding null, not an empty sequence, so
            // callers must check for null.
            return Task.FromResult<IEnumerable<IBirthPossibleFatherBull>>(null);
        }

        /// <inheritdoc />
        public virtual Task<IEnumerable<IBirthPossibleFatherBull>> GetSemenBullsAsPossibleFathersAsync()
        {
            return Task.FromResult<IEnumerable<IBirthPossibleFatherBull>>(null);
        }

        /// <inheritdoc />
        public virtual Task<IEnumerable<IBirthPossibleFatherBull>> GetShbBullsAsPossibleFathersAsync()
        {
            return Task.FromResult<IEnumerable<IBirthPossibleFatherBull>>(null);
        }

        /// <inheritdoc />
        public virtual Task<IEnumerable<IBirthPossibleFatherBull>> GetBvchBullsAsPossibleFathersAsync()
        {
            return Task.FromResult<IEnumerable<IBirthPossibleFatherBull>>(null);
        }

        /// <inheritdoc />
        public virtual Task<IEnumerable<IBirthPossibleFatherBull>> GetMeatBreedBullsAsPossibleFathersAsync()
        {
            return Task.FromResult<IEnumerable<IBirthPossibleFatherBull>>(null);
        }
    }
}
