using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;
using UserInfo = VALMELIN.Domain.DataObjects.UserInfo;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// VALMELIN domain animal list manager implementation.
    /// </summary>
    public class AnimalListManager : IAnimalListManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly IRepository<AnimalData> _animalDataRepository;
        private readonly IMetadataManager _metadataManager;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;

        /// <summary>
        /// Constructor with parameters.
        /// </summary>
        public AnimalListManager(
            IAnimalTracing animalTracing, 
            IRepository<AnimalData> animalDataRepository,
            IMetadataManager metadataManager,
            ICurrentLoginUserInfo currentLoginUserInfo)
        {
            _animalDataRepository = animalDataRepository ?? throw new ArgumentNullException(nameof(animalDataRepository));
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
            _metadataManager = metadataManager ?? throw new ArgumentNullException(nameof(metadataManager));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
        }

        /// <summary>
        /// Gets animal list from database if exists, otherwise call Async <see cref="DownloadAnimalListAsync"/>.
        /// </summary>
        /// <param name="fromDate">From date of the data to search for.</param>
        /// <param name="toDate">To date of the data to search for.</param>
        /// <param name="redownload">If <c>true</c> then always download data from remote service.</param>
        public virtual async Task<IEnumerable<AnimalData>> GetAnimalListAsync(DateTime? fromDate = null, DateTime? toDate = null, bool redownload = false)
        {
            AnimalData[] animalDataArray;

            // A forced reload downloads before clearing the cache, so a failed download leaves the
            // old rows in place; once the delete has run, a failure while saving leaves the cache
            // partly filled.
            if (redownload)
            {
                animalDataArray = await DownloadAnimalListAsync(fromDate, toDate);
                await _animalDataRepository.DeleteAllAsync();
                await SaveAnimalListAsync(animalDataArray);
                // The download date is stamped only after every row is saved, so an interrupted
                // save does not mark the list as fresh.
                await _metadataManager.SetAnimalListLastDownloadDateAsync(DateTime.UtcNow);
            }
            else if (await _animalDataRepository.CountAsync() < 1)
            {
                animalDataArray = await DownloadAnimalListAsync(fromDate, toDate);
                await SaveAnimalListAsync(animalDataArray);
                await _metadataManager.SetAnimalListLastDownloadDateAsync(DateTime.UtcNow);
            }
            else
            {
                // Cached rows are returned whatever fromDate and toDate say; the dates only apply
                // when a download happens.
                animalDataArray = await _animalDataRepository.GetAsync(animal => true);
            }

            return new List<AnimalData>(animalDataArray);
        }

        /// <summary>
        /// Downloads animal list from animal tracing.
        /// </summary>
        /// <param name="fromDate">From date of the data to search for.</param>
        /// <param name="toDate">To date of the data to search for.</param>
        /// <exception cref="Taldara.Components.Exceptions.DomainException">Thrown when the current user has no VALMELIN number.</exception>
        protected virtual async Task<AnimalData[]> DownloadAnimalListAsync(DateTime? fromDate = null, DateTime? toDate = null)
        {
            var currentUser = _currentLoginUserInfo.CurrentUser;

            // Checked before any request so a user without a holding number gets a localized
            // message instead of a service error.
            if (currentUser?.VALMELINNumber == null)
            {
                throw new Taldara.Components.Exceptions.DomainException(Localized.msgNoSettingsVALMELINNumberAnimalListTitle, Localized.msgNoSettingsVALMELINNumberAnimalListMessage);
            }

            var workingFocus = WorkingFocusType.Husbandry
                .ToWorkingFocusArrayWithVALMELINNumber(_currentLoginUserInfo.CurrentUser.VALMELINNumber.Value);
            // A missing date falls back to local today, so calling with no dates asks for the
            // stock of the current day only.
            var fromDateValue = fromDate ?? DateTime.Now;
            var toDateValue = toDate ?? DateTime.Now;

            var response = await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(_animalTracing.GetCattleLivestockAsync(workingFocus, fromDateValue, toDateValue));

            // A null or empty result is turned into an empty array, so callers never get null.
            if (response?.GetCattleLivestockV2Result?.Resultdetails != null && response.GetCattleLivestockV2Result.Resultdetails.Count > 0)
            {
                return response.GetCattleLivestockV2Result.Resultdetails.ToDataObject();
            }

            return new AnimalData[0];
        }

        /// <summary>
        /// Saves animal list in database.
        /// </summary>
        /// <param name="animalDataCollection">Animal list to want to save.</param>
        protected virtual async Task SaveAnimalListAsync(IEnumerable<AnimalData> animalDataCollection)
        {
            // Rows are created one at a time; the loop has no transaction, so an exception partway
            // stops with earlier rows already stored.
            foreach (var animalData in animalDataCollection)
            {
                await _animalDataRepository.CreateAsync(animalData);
            }
        }

        /// <summary>
        /// Checks if animal list from database is stale, i.e. last downloaded more than a week ago.
        /// </summary>
        public virtual async Task<bool> CheckAnimalListIfStaleAsync()
        {
            var animalLastDateList = await _metadataManager.GetAnimalListLastDownloadDateAsync();
            // If no download date was ever stored, the result depends on what the metadata manager
            // returns for that case.
            var elapsedTime = DateTime.UtcNow - animalLastDateList;

            // Exactly seven days is not stale; for example 7.5 days elapsed returns true and 7.0
            // returns false.
            if (elapsedTime.TotalDays > 7)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the cattle ear tag numbers.
        /// </summary>
        /// <param name="onStock">If <c>true</c> then only return animals in stock, otherwise all ear tag numbers will be returned.</param>
        /// <returns>The result.</returns>
        public virtual async Task<IEnumerable<EarTagData>> GetEarTagNumbersAsync(bool onStock)
        {
            var response = await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(_animalTracing.GetCattleEarTagsAsync(onStock));

            if (response?.GetCattleEarTagsResult?.CattleEarTags != null && response.GetCattleEarTagsResult.CattleEarTags.Count > 0)
            {
                return response.GetCattleEarTagsResult.CattleEarTags.ToEarTagDataObject();
            }

            return new EarTagData[0];
        }

        /// <summary>
        /// Gets the mother ear tag numbers by using birth date.
        /// </summary>
        /// <param name="birthDate">The birth date.</param>
        /// <returns>The result.</returns>
        public virtual async Task<IEnumerable<MotherEarTagListItem>> GetMotherEarTagNumbersAsync(DateTime birthDate)
        {
            if (_currentLoginUserInfo.CurrentUser?.VALMELINNumber == null)
            {
                throw new Taldara.Components.Exceptions.DomainException(Localized.msgNoSettingsVALMELINNumberAnimalListTitle, Localized.msgNoSettingsVALMELINNumberAnimalListMessage);
            }
            
            var workingFocus = WorkingFocusType.Husbandry
                .ToWorkingFocusArrayWithVALMELINNumber(_currentLoginUserInfo.CurrentUser.VALMELINNumber.Value);
            var response = await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync(_animalTracing.GetCattleLivestockAsync(workingFocus, birthDate, birthDate));

            if (response?.GetCattleLivestockV2Result?.Resultdetails != null && response.GetCattleLivestockV2Result.Resultdetails.Count > 0)
            {
                // Only records with Gender 1 are kept as mothers.
                return response.GetCattleLivestockV2Result.Resultdetails.Where(r => r.Gender == (int)Gender.Female).ToMotherEarTagListItem();
            }

            return new MotherEarTagListItem[0];
        }
    }
}
