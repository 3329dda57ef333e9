/*
 * Builds and holds the list of estrus history rows for one animal, newest first. Initialize and
 * Refresh both rebuild the list from a domain history. The item factories turn events into row
 * view models, the list is reordered by date, and each row is told the last calving date so it can
 * pick its icon. Every assignment to CombinedList also moves LatestEntry to the first row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;
using IxnoVan.ViewModels;

namespace IxnoVan.Models
{
    public class EstrusHistoryModel : ViewModelAbs, IEstrusHistoryModel
    {
        #region Dependencies

        /// <summary>
        /// Both factories are handed to BusinessToItemViewModel, which uses them to create each row
        /// view model and the model inside it.
        /// </summary>
        private readonly Func<ICombinedEstrusHistoryItemViewModel> _itemViewModelFactory;
        private readonly Func<ICombinedEstrusHistoryItemModel> _estrusHistoryItemModelFactory;

        #endregion
        #region Fields

        private ICombinedEstrusHistoryItemViewModel _selectedItem;
        private ICombinedEstrusHistoryItemViewModel _latestEntry;
        /// <summary>
        /// Starts as an empty list so SetLatestEntry and SetAllCommandIcons can enumerate before
        /// the first load.
        /// </summary>
        private IEnumerable<ICombinedEstrusHistoryItemViewModel> _combinedList = new List<ICombinedEstrusHistoryItemViewModel>();

        #endregion

        public EstrusHistoryModel(Func<ICombinedEstrusHistoryItemViewModel> itemViewModelFactory, Func<ICombinedEstrusHistoryItemModel> estrusHistoryItemModelFactory)
        {
            _itemViewModelFactory = itemViewModelFactory ?? throw new ArgumentNullException(nameof(itemViewModelFactory));
            _estrusHistoryItemModelFactory = estrusHistoryItemModelFactory ?? throw new ArgumentNullException(nameof(estrusHistoryItemModelFactory));
        }

        #region Properties

        public virtual IEnumerable<ICombinedEstrusHistoryItemViewModel> CombinedList
        {
            get => _combinedList;
            // SetLatestEntry runs on every assignment, so LatestEntry follows whatever order the
            // list has at that moment.
            set
            {
                Set(ref _combinedList, value);
                SetLatestEntry();
            }
        }

        private void SetLatestEntry()
        {
            var itemViewModels = _combinedList.ToList();
            // An empty list leaves LatestEntry at its previous value instead of clearing it.
            if (itemViewModels.Any())
            {
                LatestEntry = itemViewModels.FirstOrDefault();
            }
        }

        public virtual ICombinedEstrusHistoryItemViewModel SelectedItem
        {
            get => _selectedItem;
            set => Set(ref _selectedItem, value);
        }
        public virtual ICombinedEstrusHistoryItemViewModel LatestEntry
        {
            get => _latestEntry;
            set => Set(ref _latestEntry, value);
        }

        #endregion

        public virtual void Initialize(ICombinedEstrusHistory combinedEstrusHistory)
        {
            SetDefaultEstrusHistory(combinedEstrusHistory);
        }

        public virtual void Refresh(ICombinedEstrusHistory combinedEstrusHistory)
        {
            SetDefaultEstrusHistory(combinedEstrusHistory);
        }

        /// <summary>
        /// CombinedList is assigned twice. The first assignment puts in the unsorted rows and the
        /// second the sorted view, so LatestEntry ends up as the newest row. OrderBy is stable and
        /// Reverse then flips the whole sequence. Rows with equal dates therefore appear in the
        /// reverse of their source order.
        /// </summary>
        private void SetDefaultEstrusHistory(ICombinedEstrusHistory combinedEstrusHistory)
        {
            CombinedList = new List<ICombinedEstrusHistoryItemViewModel>(BusinessToItemViewModel.ToItemViewModels(combinedEstrusHistory.CombinedEvents, _itemViewModelFactory, _estrusHistoryItemModelFactory));
            CombinedList = CombinedList.OrderBy(x => x.Model.Date).Reverse();
            SetAllCommandIcons(combinedEstrusHistory.LastCalvingDate);
        }

        /// <summary>
        /// The sorted list is a deferred query, but it yields the same row instances each time, so
        /// icons set here stay on the rows the view shows.
        /// </summary>
        private void SetAllCommandIcons(DateTime? lastCalvingDate)
        {
            if (!_combinedList.Any())
            {
                return;
            }

            foreach (var itemViewModel in _combinedList)
            {
                itemViewModel.Model.SetCommandIcon(lastCalvingDate);
            }
        }
    }
}
