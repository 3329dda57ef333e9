/*
 * Gathers the animal list's operations behind one service for the list view model. It can request
 * a fresh list from the web service, build item view models from the stored list and its
 * configuration, let the user pick a sort order, and sort. Requesting only starts the download;
 * the items are read later through GetCattleListItemViewModelsAsync. The sort order is stored as
 * an integer setting and cast to SortType on each read, so the last pick carries over between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.ItemViewModels;
using VALMELIN.AppSettings;
using Localized = VALMELIN.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Requests, queries and sorts the animal (#) list for <see cref="HashCattleListViewModel"/>.
    /// The chosen sort order is kept in the AnimalListSortType setting.
    /// </summary>
    public class HashCattleListHandlers : IHashCattleListHandlers
    {
        private readonly IAppContext _appContext;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ISettings _settings;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly IHashCattleListRequestManager _requestManager;
        private readonly IHashCattleListQueryManager _queryManager;
        private readonly IHashCattleListConfigManager _configManager;
        private readonly ICattleLabelBaseDataQueryManager _labelBaseDataQueryManager;
        private readonly Func<IHashCattleListItemViewModel> _itemViewModelFactory;

        public HashCattleListHandlers(IAppContext appContext,
            IDomainTaskHandler taskHandler,
            ISettings settings,
            ISinglePickerNavigationHandler singlePickerNavigationHandler,
            IHashCattleListRequestManager requestManager,
            IHashCattleListQueryManager queryManager,
            IHashCattleListConfigManager configManager,
            ICattleLabelBaseDataQueryManager labelBaseDataQueryManager,
            Func<IHashCattleListItemViewModel> itemViewModelFactory)
        {
            _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
            _singlePickerNavigationHandler = singlePickerNavigationHandler ?? throw new ArgumentNullException(nameof(singlePickerNavigationHandler));
            _requestManager = requestManager ?? throw new ArgumentNullException(nameof(requestManager));
            _queryManager = queryManager ?? throw new ArgumentNullException(nameof(queryManager));
            _configManager = configManager ?? throw new ArgumentNullException(nameof(configManager));
            _labelBaseDataQueryManager = labelBaseDataQueryManager ?? throw new ArgumentNullException(nameof(labelBaseDataQueryManager));
            _itemViewModelFactory = itemViewModelFactory ?? throw new ArgumentNullException(nameof(itemViewModelFactory));
        }

        /// <summary>
        /// The default status is built from false and two null values; callers may replace it.
        /// </summary>
        public virtual IHashCattleListStatus CattleListStatus { get; set; } = HashCattleListStatus.CreateInstance(false, null, null);

        /// <summary>
        /// Asks the web service for the list; the request manager then sends HashCattleListRequested,
        /// on which the view model reads the list through <see cref="GetCattleListItemViewModelsAsync"/>.
        /// </summary>
        public virtual async Task RequestCattleListAsync(IHashCattleListViewModel viewModel)
        {
            // Without a valid VALMELIN number the page shows a hint as its empty-list message, and
            // no request is made.
            viewModel.EmptyListMessage = _appContext.IsCurrentSelectedValmelinNumberValid
                ? string.Empty
                : Localized.msgNoSettingsVALMELINNumberAnimalListMessage;

            if (_appContext.IsCurrentSelectedValmelinNumberValid)
            {
                // RunSafeAsync runs the request under the animal list title. Whether the selected
                // number has ZO memberships is passed on to the request.
                await _taskHandler.RunSafeAsync(_requestManager.RequestCattleListAsync(_appContext.SelectedValmelinNumberHasZoMemberShips),
                    Localizations.Localized.titleAnimalList);
            }

            // Reset on every path, so the refresh indicator stops even when no request ran.
            viewModel.IsRefreshingList = false;
        }

        public virtual async Task<IEnumerable<IHashCattleListItemViewModel>> GetCattleListItemViewModelsAsync()
        {
            // The config is read first because it decides both how items are built and whether
            // label logos are added.
            var config = await _configManager.GetHashCattleListConfigAsync();
            var cattleEntities = await _queryManager.GetCattleListAsync();
            var itemViewModels = cattleEntities.CreateHashCattleListItemViewModels(config, _itemViewModelFactory).ToList();

            // Label base values are queried only with the IP-SUISSE option on. A null query result
            // reaches TryAppendLabelBaseLogos as null.
            if (config.IsIpsSuisseSelected)
            {
                var labelBaseValues = await _labelBaseDataQueryManager.GetCattleLabelBaseValueListAsync();
                itemViewModels.TryAppendLabelBaseLogos(labelBaseValues?.ToList(), config);
            }

            return itemViewModels;
        }

        public virtual async Task SelectSortTypeAsync()
        {
            var pickers = HashCattleListStaticMethods.GetPickers(GetCurrentSortType(), _appContext.SelectedValmelinNumberHasZoMemberShips);
            // A null result means no entry was picked, and the stored sort order stays as it was.
            var selected = await _singlePickerNavigationHandler.LetUserPickSingleAsync(pickers, Localized.titleSortSelectionPickerHead);

            if (selected != null)
            {
                // The picked entry's IndexValue is stored as the sort type number that
                // GetCurrentSortType casts back.
                _settings.AnimalListSortType = selected.IndexValue;
            }
        }

        public virtual SortType GetCurrentSortType() => (SortType)_settings.AnimalListSortType;

        /// <summary>
        /// Reads the setting at call time, so a new pick applies to the next sort.
        /// </summary>
        public virtual IList<IHashCattleListItemViewModel> SortCattleList(IList<IHashCattleListItemViewModel> list) =>
            list.Sort(GetCurrentSortType());
    }
}
