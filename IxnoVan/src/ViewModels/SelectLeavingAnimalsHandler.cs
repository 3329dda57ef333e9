/*
 * Lets the user choose which animals from the currently selected cattle list are leaving, using a
 * multi-select page, and stores the choice on the leaving-notification view model.
 * SelectAnimalsAsync builds one row per animal, pre-ticking those whose ear tag is already in
 * MultiItemsSelected. It passes OnSelectionCompletedAsync as the callback that receives the chosen
 * rows. That callback rebuilds MultiItemsSelected from scratch, keeping detail text and exit
 * reason from earlier rows with the same ear tag. It accepts only 1 to 25 rows, then updates list
 * visibility and asks the departure-reason command to requery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Utilities;

namespace IxnoVan.ViewModels
{
    public class SelectLeavingAnimalsHandler : ISelectLeavingAnimalsHandler
    {
        private readonly INavigationExt _navigator;
        private readonly ICollectionSorter _sorter;
        private readonly IDialog _dialog;
        private readonly ICurrentlySelectedCattleList _currentlySelectedCattleList;

        public SelectLeavingAnimalsHandler(
            INavigationExt navigator,
            ICollectionSorter sorter,
            IDialog dialog,
            ICurrentlySelectedCattleList currentlySelectedCattleList
        )
        {
            _navigator = navigator;
            _sorter = sorter;
            _dialog = dialog;
            _currentlySelectedCattleList = currentlySelectedCattleList;
        }

        public virtual async Task SelectAnimalsAsync(IScLeavingNotificationViewModel viewModel)
        {
            var cattleDataObjects = _currentlySelectedCattleList.CurrentCattleList;

            // The query is deferred, so the animal conversion and the IsSelected lookup against
            // MultiItemsSelected run whenever the page enumerates it, not here.
            var selectableViewModels =
                cattleDataObjects
                    .Select(c => c.ToAnimalDataObject())
                    .Select(
                        data => new SimpleSelectableItemViewModel
                        {
                            MainText = data.EarTagNumber,
                            DetailText = data.Name,
                            IndexValue = data.ID,
                            IsSelected = viewModel.MultiItemsSelected.Select(item => item.MainText)
                                                  .Contains(data.EarTagNumber),
                        }
                    );

            await _navigator.GoToSimpleMultiSelectPage(
                selectableViewModels,
                Localized.msgSelectAnimals,
                selectedItems => OnSelectionCompletedAsync(viewModel, selectedItems)
            );
        }

        protected virtual async Task OnSelectionCompletedAsync(IScLeavingNotificationViewModel viewModel, IEnumerable<SimpleSelectableItemViewModel> selectedItems)
        {
            // A list is needed for Count in the validation; an incoming IList is reused rather
            // than copied.
            var itemViewModels = selectedItems as IList<SimpleSelectableItemViewModel> ?? selectedItems.ToList();
            // The old rows are kept aside because the next line replaces the list and their detail
            // text and exit reasons must be carried over.
            var oldSelectedItemViewModels = viewModel.MultiItemsSelected;
            viewModel.MultiItemsSelected = new ();

            // On an empty or oversized selection the fresh list stays empty, so all previously
            // selected animals are dropped.
            if (ValidSelectionCountInteractively(itemViewModels))
            {
                foreach (var itemViewModel in itemViewModels)
                {
                    // Rows are matched to old ones by MainText, the ear tag; the first match wins.
                    // Newly added animals get empty detail text and no exit reason. The animal
                    // name shown on the page as detail text is not copied over.
                    viewModel.MultiItemsSelected.Add(
                        new LeavingNotificationSelectionItemViewModel
                        {
                            MainText = itemViewModel.MainText,
                            IndexValue = itemViewModel.IndexValue,
                            IsSelected = itemViewModel.IsSelected,
                            DetailText = oldSelectedItemViewModels.FirstOrDefault(i => i.MainText == itemViewModel.MainText)?.DetailText ?? string.Empty,
                            ExitReason = oldSelectedItemViewModels.FirstOrDefault(i => i.MainText == itemViewModel.MainText)?.ExitReason
                        }
                    );
                }
            }

            // The departure-reason command is told to requery only when it is an AsyncCommand;
            // otherwise the cast yields null and nothing happens.
            viewModel.ListIsVisible = viewModel.MultiItemsSelected.Any();
            (viewModel.SelectDepartureReasonCommand as AsyncCommand)?.RaiseCanExecuteChanged();
            await Task.CompletedTask;
        }

        protected virtual bool ValidSelectionCountInteractively(IList<SimpleSelectableItemViewModel> selectables)
        {
            // An empty selection fails quietly, with no toast.
            if ((selectables == null) || !selectables.Any())
            {
                return false;
            }

            // Boundary example: 25 rows pass, while 26 rows hide the wait dialog, show the
            // 25-animal limit toast and return false.
            if (selectables.Count <= 25)
            {
                return true;
            }

            _dialog.HideWaitDialog();
            _dialog.ShowToast(Localized.msgMaximal25LeavingAnimals);

            return false;
        }
    }
}
