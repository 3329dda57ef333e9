/*
 * Prepares and submits inseminator orders and estrus registrations, and keeps a local history of
 * chosen bull articles and of the last used inseminator contact. InitializeAsync fills an order
 * form from stored data: the mobile number, which is required, and the contact saved by the
 * previous SubmitInseminatorOrderingAsync. CacheSelectedBullArticleAsync appends rows to the
 * bull-article repository. SetLastBullArticlesAsync reads those rows back as a short newest-first
 * list, and the index-based setters copy one stored row, found by its ID, into a selection object.
 * Both web service calls are preceded by an awaited reset of the web service configuration.
 */
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Database;
using Taldara.Components.Exceptions;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Webservice.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{

    /// <summary>
    /// <see cref="IAlderoInseminatorOrderingManager"/>
    /// </summary>
    public class AlderoInseminatorOrderingManager : IAlderoInseminatorOrderingManager, IAlderoInseminatorOrderingInitializer, IInseminatorOrderingNotifier, ILastBullArticlesSetter, ILastBullArticleSetter, IBullArticleSetter
    {
        #region Private fields

        private readonly IMessageHub _messageHub;
        /// <summary>
        /// Only read here, in InitializeAsync, to take the number of the first stored contact.
        /// </summary>
        private readonly IRepository<MobileContact> _mobileContractRepo;
        /// <summary>
        /// Holds the inseminator contact of the last submitted order; CacheContactAsync replaces it
        /// and InitializeAsync reads it back.
        /// </summary>
        private readonly IRepository<InseminatorPhoneNumberDataObject> _inseminatorPhoneNumberRepo;
        private readonly IInseminatorServiceRegionResources _regionResources;
        private readonly IIxnoVanWS _webService;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        /// <summary>
        /// History of selected bull articles; this class only appends rows to it and reads them,
        /// never deleting any.
        /// </summary>
        private readonly IRepository<LastBullArticleDataObject> _lastBullArticlesRepo;
        private readonly ILastBullArticleListItemMapper _lastBullArticleListItemMapper;

        #endregion

        public AlderoInseminatorOrderingManager(
            IMessageHub messageHub,
            IRepository<MobileContact> mobileContractRepo,
            IRepository<InseminatorPhoneNumberDataObject> inseminatorPhoneNumberRepo,
            IInseminatorServiceRegionResources regionResources,
            IIxnoVanWS webService,
            IWebserviceConfigurator webserviceConfigurator,
            IRepository<LastBullArticleDataObject> lastBullArticlesRepo,
            ILastBullArticleListItemMapper lastBullArticleListItemMapper)
        {
            _messageHub = messageHub;
            _mobileContractRepo = mobileContractRepo;
            _inseminatorPhoneNumberRepo = inseminatorPhoneNumberRepo;
            _webserviceConfigurator = webserviceConfigurator;
            _lastBullArticlesRepo = lastBullArticlesRepo;
            _lastBullArticleListItemMapper = lastBullArticleListItemMapper;
            _regionResources = regionResources;
            _webService = webService;
        }

        #region Implementation of IAlderoInseminatorOrderingManager

        /// <summary>
        /// Fills a new ordering object with region choices, estrus defaults, the required mobile
        /// number and the cached inseminator contact, in that order.
        /// </summary>
        public virtual async Task InitializeAsync(IInitialInseminatorOrdering inseminatorOrdering)
        {
            if (inseminatorOrdering == null) throw new ArgumentNullException(nameof(inseminatorOrdering));

            IInitialInseminatorOrdering abstractOrdering = inseminatorOrdering;
            abstractOrdering.InseminatorServiceRegionValues = await _regionResources.GetInseminatorServiceRegionResourcesAsync();
            // The defaults are the current local time and the Normal category; the user can change
            // both before submitting.
            inseminatorOrdering.EstrusDate = DateTime.Now;
            inseminatorOrdering.EstrusCategory = InseminatorOrderingEstrusCategory.Normal;
            inseminatorOrdering.InseminatorOrderingEstrusCategoryValues = Enum.GetValues(typeof(InseminatorOrderingEstrusCategory)).Cast<InseminatorOrderingEstrusCategory>();
            // Throws a DomainException when no contact row exists or the first one has a null
            // number, so the order cannot be initialized without a mobile number.
            inseminatorOrdering.MobileNumber = (await _mobileContractRepo.GetAsync(_ => true))?.FirstOrDefault()?.Number
                ?? throw new DomainException(Localized.titleSytanexInseminatorOrdering, Localized.msgAlertMobileNumberMissing);
            // An empty repository is allowed here: the region then gets empty phone number and
            // region strings and the key -1.
            InseminatorPhoneNumberDataObject phoneNumberDataObject = (await _inseminatorPhoneNumberRepo.GetAsync(num => true))?.FirstOrDefault();
            inseminatorOrdering.InseminatorServiceRegion = new InseminatorServiceRegion() { PhoneNumber = phoneNumberDataObject?.PhoneNumber ?? String.Empty, Region = phoneNumberDataObject?.Region ?? String.Empty, Key = phoneNumberDataObject?.SelectionKey ?? -1 };
        }

        /// <summary>
        /// Sends the order and, only after the awaited request returns, caches its inseminator
        /// contact for the next InitializeAsync.
        /// </summary>
        public virtual async Task SubmitInseminatorOrderingAsync(IInseminatorOrdering inseminatorOrdering)
        {
            if (inseminatorOrdering == null) throw new ArgumentNullException(nameof(inseminatorOrdering));

            // Awaited before the request expression is evaluated, because OrderInseminatorAsync
            // starts as soon as its argument is built.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                Localized.titleSytanexInseminatorOrdering,
                _webService.OrderInseminatorAsync(DTOMapper.ToContract(inseminatorOrdering)));

            await CacheContactAsync(inseminatorOrdering);
        }

        public virtual async Task SubmitEstrusRegistrationAsync(IInseminatorOrdering inseminatorOrdering)
        {
            if (inseminatorOrdering == null) throw new ArgumentNullException(nameof(inseminatorOrdering));

            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // A missing category is sent as Normal; the web service receives the enum's integer
            // value rather than its name.
            int category = inseminatorOrdering.EstrusCategory.HasValue ? (int)inseminatorOrdering.EstrusCategory : (int)InseminatorOrderingEstrusCategory.Normal;

            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                Localized.titleSytanexInseminatorOrdering,
                _webService.RegisterEstrusAsync(inseminatorOrdering.EarTagNumber, inseminatorOrdering.EstrusDate, category));

            // Unlike an order submission, an estrus registration caches nothing locally and
            // announces success on the message hub once the request completes.
            await _messageHub.SendAsync(new InseminatorOrderingSuccessful());
        }

        /// <summary>
        /// Appends one row for the primary bull and, if present, one for the secondary bull, so
        /// repeated selections create duplicate rows that SetLastBullArticlesAsync later collapses.
        /// </summary>
        public virtual async Task CacheSelectedBullArticleAsync(ISelectedBullArticle selectedBullArticle)
        {
            if (selectedBullArticle == null) throw new ArgumentNullException(nameof(selectedBullArticle));

            // A bull is kept if either its article id or its name is set; for example, an empty id
            // with a name still gets stored.
            if (string.IsNullOrEmpty(selectedBullArticle.BullArticleId) && string.IsNullOrEmpty(selectedBullArticle.BullArticleName))
            {
                // Returning here also skips the secondary bull, even if it is filled in.
                return;
            }

            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(String.Empty, _lastBullArticlesRepo
                .CreateAsync(new LastBullArticleDataObject
                {
                    BullArticleId = selectedBullArticle.BullArticleId,
                    BullArticleName = selectedBullArticle.BullArticleName,
                    BullEartagNumber = selectedBullArticle.BullEartagNumber,
                    BullName = selectedBullArticle.BullName,
                    BullRaceCode = selectedBullArticle.BullRaceCode
                }));

            if (string.IsNullOrEmpty(selectedBullArticle.SecondaryBullArticleId) && string.IsNullOrEmpty(selectedBullArticle.SecondaryBullArticleName))
            {
                return;
            }

            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(String.Empty, _lastBullArticlesRepo
                .CreateAsync(new LastBullArticleDataObject
                {
                    BullArticleId = selectedBullArticle.SecondaryBullArticleId,
                    BullArticleName = selectedBullArticle.SecondaryBullArticleName,
                    BullEartagNumber = selectedBullArticle.SecondaryBullEartagNumber,
                    BullName = selectedBullArticle.SecondaryBullName,
                    BullRaceCode = selectedBullArticle.SecondaryBullRaceCode
                }));
        }

        /// <summary>
        /// <see cref="ILastBullArticlesSetter.SetLastBullArticlesAsync"/>
        /// </summary>
        public virtual async Task SetLastBullArticlesAsync(ILastBullArticles lastBullArticles)
        {
            // A null repository result is treated as an empty history, which yields an empty list
            // below.
            IList<LastBullArticleDataObject>? lastBullArticleDataObjects = await _lastBullArticlesRepo.GetAsync(_ => true);

            IList<LastBullArticleDataObject> articleDataObjectList = lastBullArticleDataObjects ?? new List<LastBullArticleDataObject>();
            List<DistinctBullArticle> distinctBullArticleList = new List<DistinctBullArticle>();
            // Reversing turns the stored insertion order into newest-first order for the
            // deduplication below.
            foreach (LastBullArticleDataObject article in articleDataObjectList.AsEnumerable().Reverse())
            {

                // Bulls count as the same when both article id and ear tag match; the latest
                // occurrence fixes the position, walking storage from newest to oldest.
                if (!distinctBullArticleList.Any(d => string.Equals(d.BullArticleId, article.BullArticleId) && string.Equals(d.BullEartagNumber, article.BullEartagNumber)))
                {
                    distinctBullArticleList.Add(new DistinctBullArticle
                    {
                        BullEartagNumber = article.BullEartagNumber,
                        BullArticleId = article.BullArticleId
                    });
                }
            }

            List<ILastBullArticleListItem> lastArticleListItems = new List<ILastBullArticleListItem>();
            if (distinctBullArticleList.Count() > 0)
            {
                // The distinct list already has the last-stored bulls first. Example: rows A,B,A,C give
                // distinct C,A,B. A repeat moves a bull forward, since its
                // position came from its latest occurrence.
                IEnumerable<DistinctBullArticle> distinctBullArticles = distinctBullArticleList.Take(5);
                // For each of the up to five keys, LastOrDefault picks the newest stored row with
                // that id and ear tag, so a bull stored twice shows the name and race code of its
                // latest entry; seven distinct bulls in storage yield only the five stored most
                // recently.
                lastArticleListItems.AddRange(distinctBullArticles
                    .Select(distinctArticle => articleDataObjectList
                        .LastOrDefault(a => string.Equals(a.BullEartagNumber, distinctArticle.BullEartagNumber) && string.Equals(a.BullArticleId, distinctArticle.BullArticleId)))
                    .Where(articleDataObject => articleDataObject != null)
                    .Select(articleDataObject => _lastBullArticleListItemMapper.Map(articleDataObject)));
            }


            // A new list is assigned on every call, and it is empty when nothing is stored.
            lastBullArticles.BullArticles = new List<ILastBullArticleListItem>(lastArticleListItems);
        }

        /// <summary>
        /// <see cref="ILastBullArticleSetter.SetLastBullArticleSelectedByIndexAsync"/>
        /// </summary>
        public virtual async Task SetLastBullArticleSelectedByIndexAsync(ISelectedLastBullIndex selectedLastBullArticle)
        {
            // Throws both when the object is null and when it has no selected index; the exception
            // names the object in either case.
            if (selectedLastBullArticle?.SelectedBullArticleIndex is null) throw new ArgumentNullException(nameof(selectedLastBullArticle));

            // The index is compared with the stored row ID, not with a position in the list built
            // by SetLastBullArticlesAsync.
            LastBullArticleDataObject? bullArticle = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(FindBullArticleAsync((int)selectedLastBullArticle.SelectedBullArticleIndex));
            // When no row has that ID, the selection keeps its previous bull fields.
            if (bullArticle is not null)
            {
                selectedLastBullArticle.BullArticleId = bullArticle.BullArticleId;
                selectedLastBullArticle.BullName = bullArticle.BullName;
                selectedLastBullArticle.BullArticleName = bullArticle.BullArticleName;
                selectedLastBullArticle.BullRaceCode = bullArticle.BullRaceCode;
                selectedLastBullArticle.BullEartagNumber = bullArticle.BullEartagNumber;
            }
        }

        /// <summary>
        /// <see cref="ILastBullArticleSetter.SetSecondaryLastBullArticleSelectedByIndexAsync"/>
        /// </summary>
        public virtual async Task SetSecondaryLastBullArticleSelectedByIndexAsync(ISelectedLastBullIndex selectedLastBullIndex)
        {
            // Same lookup as the primary selection, but it reads the secondary index and writes
            // only the secondary fields.
            if (selectedLastBullIndex?.SelectedSecondaryBullArticleIndex is null) throw new ArgumentNullException(nameof(selectedLastBullIndex));

            LastBullArticleDataObject? bullArticle = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(FindBullArticleAsync((int)selectedLastBullIndex.SelectedSecondaryBullArticleIndex));
            if (bullArticle is not null)
            {
                selectedLastBullIndex.SecondaryBullArticleId = bullArticle.BullArticleId;
                selectedLastBullIndex.SecondaryBullName = bullArticle.BullName;
                selectedLastBullIndex.SecondaryBullArticleName = bullArticle.BullArticleName;
                selectedLastBullIndex.SecondaryBullRaceCode = bullArticle.BullRaceCode;
                selectedLastBullIndex.SecondaryBullEartagNumber = bullArticle.BullEartagNumber;
            }
        }

        /// <summary>
        /// <see cref="ILastBullArticleSetter.ResetBullArticleSelectedToDefault"/>
        /// </summary>
        public virtual void ResetBullArticleSelectedToDefault(ISelectedLastBullIndex selectedBullArticleIndex)
        {
            if (selectedBullArticleIndex is null) throw new ArgumentNullException(nameof(selectedBullArticleIndex));

            // The index and article id become null while the text fields become empty strings.
            selectedBullArticleIndex.SelectedBullArticleIndex = null;
            selectedBullArticleIndex.BullArticleId = null;
            selectedBullArticleIndex.BullName = String.Empty;
            selectedBullArticleIndex.BullArticleName = String.Empty;
            selectedBullArticleIndex.BullRaceCode = String.Empty;
            selectedBullArticleIndex.BullEartagNumber = String.Empty;
        }

        /// <summary>
        /// <see cref="ILastBullArticleSetter.ResetSecondaryBullArticleSelectedToDefault"/>
        /// </summary>
        public virtual void ResetSecondaryBullArticleSelectedToDefault(ISelectedLastBullIndex selectedBullArticleIndex)
        {
            if (selectedBullArticleIndex is null) throw new ArgumentNullException(nameof(selectedBullArticleIndex));

            // Mirrors ResetBullArticleSelectedToDefault for the secondary bull and leaves the
            // primary fields unchanged.
            selectedBullArticleIndex.SelectedSecondaryBullArticleIndex = null;
            selectedBullArticleIndex.SecondaryBullArticleId = null;
            selectedBullArticleIndex.SecondaryBullName = String.Empty;
            selectedBullArticleIndex.SecondaryBullArticleName = String.Empty;
            selectedBullArticleIndex.SecondaryBullRaceCode = String.Empty;
            selectedBullArticleIndex.SecondaryBullEartagNumber = String.Empty;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Loads the rows whose ID equals the given value and returns the last one, or null when
        /// none matches.
        /// </summary>
        private async Task<LastBullArticleDataObject?> FindBullArticleAsync(int index) => (await _lastBullArticlesRepo.GetAsync(b => b.ID.Equals(index))).LastOrDefault();


        /// <summary>
        /// Deleting all rows before the create leaves the newly written contact as the only row,
        /// which is the row that InitializeAsync reads with FirstOrDefault.
        /// </summary>
        private async Task CacheContactAsync(IInseminatorOrdering inseminatorOrdering)
        {
            await _inseminatorPhoneNumberRepo.DeleteAllAsync();

            InseminatorPhoneNumberDataObject phoneNumberDataObject = new InseminatorPhoneNumberDataObject
            {
                PhoneNumber = inseminatorOrdering.InseminatorServiceRegion.PhoneNumber,
                Region = inseminatorOrdering.InseminatorServiceRegion.Region,
                SelectionKey = inseminatorOrdering.InseminatorServiceRegion.Key
            };

            await _inseminatorPhoneNumberRepo.CreateAsync(phoneNumberDataObject);
        }
        #endregion

        /// <summary>
        /// Key used only for deduplication in SetLastBullArticlesAsync; two rows are the same bull
        /// when both of these values match.
        /// </summary>
        public class DistinctBullArticle
        {
            public string BullEartagNumber { get; set; }
            public string BullArticleId { get; set; }
        }
    }
}
