/*
 * Holds the first step of the accompanying-document form, where the user picks an intended use and
 * a possible-father answer. Both picks go through the same single-item picker, which is fed a
 * freshly built option list with the current choice marked. The VALMELIN number, leave date and
 * leaving cattle are filled once by InitializeAsync: the VALMELIN number comes from the
 * selection-status service and the rest from the navigation parameter. Each pick stores the chosen
 * text plus its index, and the index is used to pre-select that option the next time the picker
 * opens.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.Localizations;
using IxnoVan.Navigation;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// First wizard step: intended use, possible-father choice, and the read-only VALMELIN number,
    /// leaving date and leaving cattle handed in at initialization.
    /// </summary>
    public class AccompanyingDocument1ViewModel :
        ViewModelAbs,
        IAccompanyingDocument1ViewModel,
        IActiveAccompanyingDocumentStepViewModel,
        IAccompanyingDocumentRequirementValidationViewModel,
        IInitializableAsync<AccompanyingDocumentNavParam>
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;

        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;

        private bool _isActive;

        private string _valmelinNumber;

        private string _leaveDate;

        private string _selectedIntendedUse;

        private AsyncCommand _selectIntendedUseCommand;

        private string _selectedPossibleFather;

        private ICommand _selectPossibleFatherCommand;

        /// <summary>
        /// Starts as an empty collection so bindings see no null before InitializeAsync, which
        /// replaces the whole instance rather than refilling it.
        /// </summary>
        public virtual ObservableCollection<AccompanyingDocumentCattleListItemViewModel> LeavingCattleList { get; set; } = new ObservableCollection<AccompanyingDocumentCattleListItemViewModel>();

        public AccompanyingDocument1ViewModel(ISinglePickerNavigationHandler singlePickerNavigationHandler, IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
        }

        /// <summary>
        /// Keeps the raw leaving date, while LeaveDate holds the same date as display text.
        /// </summary>
        public virtual DateTime TransportDate { get; set; }

        public virtual bool IsActive
        {
            get => _isActive;
            set => Set(ref _isActive, value);
        }

        public virtual string ValmelinNumber
        {
            get => _valmelinNumber;
            set => Set(ref _valmelinNumber, value);
        }

        public virtual string LeaveDate
        {
            get => _leaveDate;
            set => Set(ref _leaveDate, value);
        }

        /// <summary>
        /// Both picks must hold non-blank text, so a picker that returned no item (stored as an
        /// empty string) leaves the step invalid.
        /// </summary>
        public virtual bool IsRequirementValid => !string.IsNullOrWhiteSpace(SelectedIntendedUse) && !string.IsNullOrWhiteSpace(SelectedPossibleFather);

        public virtual string SelectedIntendedUse
        {
            get => _selectedIntendedUse;
            set => Set(ref _selectedIntendedUse, value);
        }

        /// <summary>
        /// Created on first read and cached, so every binding receives the same command instance.
        /// </summary>
        public virtual ICommand SelectIntendedUseCommand => _selectIntendedUseCommand ?? (_selectIntendedUseCommand = new AsyncCommand(OnSelectIntendedUseAsync, CanSelectIntendedUse));

        protected virtual bool CanSelectIntendedUse(object arg) => true;

        /// <summary>
        /// 0 means nothing chosen, and 1 to 5 match the IndexValue of the intended-use options.
        /// </summary>
        protected virtual int SelectedIntendedUseIndex { get; set; }

        protected virtual async Task OnSelectIntendedUseAsync(object arg)
        {
            // The option list is rebuilt on each open so that the item matching the stored index
            // shows as selected.
            var item = await _singlePickerNavigationHandler.LetUserPickSingleAsync(IntendedUseSelectionsPickerItems(SelectedIntendedUseIndex), Localized.titleAccDocSelectIntendedUse);
            // When no item comes back, the text becomes empty and both index values fall back to
            // 0, so no option is pre-selected next time.
            SelectedIntendedUse = item?.MainText ?? string.Empty;
            SelectedIntendedUseIndex = item?.IndexValue ?? 0;
            // The public id mirrors the picker index, so choosing the third option sets both
            // values to 3.
            SelectedIntendedUseId = item?.IndexValue ?? 0;
        }

        /// <summary>
        /// Returns five options numbered 1 to 5 in the order listed; only the one whose IndexValue
        /// equals the argument is marked selected, so 0 or any number outside 1 to 5 marks none.
        /// </summary>
        internal static IEnumerable<SimpleSelectableItemViewModel> IntendedUseSelectionsPickerItems(int selectedIntendedUseIndex)
        {
            return new List<SimpleSelectableItemViewModel>
            {
                new SimpleSelectableItemViewModel
                {
                    MainText = IntendedUseSelections.Sale.ToLocalizedString(),
                    IndexValue = 1,
                    IsSelected = selectedIntendedUseIndex == 1
                },
                new SimpleSelectableItemViewModel
                {
                    MainText = IntendedUseSelections.Slaughter.ToLocalizedString(),
                    IndexValue = 2,
                    IsSelected = selectedIntendedUseIndex == 2
                },
                new SimpleSelectableItemViewModel
                {
                    MainText = IntendedUseSelections.Summering.ToLocalizedString(),
                    IndexValue = 3,
                    IsSelected = selectedIntendedUseIndex == 3
                },
                new SimpleSelectableItemViewModel
                {
                    MainText = IntendedUseSelections.Market.ToLocalizedString(),
                    IndexValue = 4,
                    IsSelected = selectedIntendedUseIndex == 4
                },
                new SimpleSelectableItemViewModel
                {
                    MainText = IntendedUseSelections.Exhibition.ToLocalizedString(),
                    IndexValue = 5,
                    IsSelected = selectedIntendedUseIndex == 5
                }
            };
        }

        public virtual string SelectedPossibleFather
        {
            get => _selectedPossibleFather;
            set => Set(ref _selectedPossibleFather, value);
        }

        /// <summary>
        /// Set only by the possible-father pick.
        /// </summary>
        public virtual bool ShowSgFatherInformationOnDocument { get; set; }

        /// <summary>
        /// Public copy of the intended-use index, written in the same step as
        /// SelectedIntendedUseIndex.
        /// </summary>
        public virtual int SelectedIntendedUseId { get; set; }

        public virtual ICommand SelectPossibleFatherCommand => _selectPossibleFatherCommand ?? (_selectPossibleFatherCommand = new AsyncCommand(OnSelectPossibleFatherAsync, CanSelectPossibleFather));

        protected virtual bool CanSelectPossibleFather(object arg) => true;

        protected virtual int SelectedPossibleFatherIndex { get; set; }

        protected virtual async Task OnSelectPossibleFatherAsync(object arg)
        {
            var item = await _singlePickerNavigationHandler.LetUserPickSingleAsync(PossibleFatherSelectionsPickerItems(SelectedPossibleFatherIndex), Localized.titleAccDocSelectPossibleFather);
            SelectedPossibleFather = item != null ? item.MainText : string.Empty;
            SelectedPossibleFatherIndex = item?.IndexValue ?? 0;
            // True only for index 1, the first option; choosing the second option (2) or getting
            // no item (0) yields false.
            ShowSgFatherInformationOnDocument = SelectedPossibleFatherIndex == 1;
        }

        /// <summary>
        /// Two options, numbered 1 for the True choice and 2 for the False choice, with the same
        /// matching rule for the selected mark as the intended-use list.
        /// </summary>
        internal static IEnumerable<SimpleSelectableItemViewModel> PossibleFatherSelectionsPickerItems(int selectedPossibleFatherIndex)
        {
            return new List<SimpleSelectableItemViewModel>
            {
                new SimpleSelectableItemViewModel
                {
                    MainText = PossibleFatherSelections.True.ToLocalizedString(),
                    IndexValue = 1,
                    IsSelected = selectedPossibleFatherIndex == 1
                },
                new SimpleSelectableItemViewModel
                {
                    MainText = PossibleFatherSelections.False.ToLocalizedString(),
                    IndexValue = 2,
                    IsSelected = selectedPossibleFatherIndex == 2
                }
            };
        }

        public virtual async Task InitializeAsync(params AccompanyingDocumentNavParam[] param)
        {
            // Only the first parameter is read; an empty array throws IndexOutOfRangeException
            // here.
            var navParam = param[0];
            TransportDate = navParam.LeavingDate;
            // The number comes from the selection-status service, not from the navigation
            // parameter.
            ValmelinNumber = _valmelinNumberSelectionStatus.CurrentValmelinNumber.ToString();
            // The "d" short-date pattern of Localized.Culture fixes the displayed day, month and
            // year order.
            LeaveDate = navParam.LeavingDate.ToString("d", Localized.Culture);
            // Copies the items into a new collection, so later changes to the parameter's sequence
            // do not reach this list.
            LeavingCattleList = new ObservableCollection<AccompanyingDocumentCattleListItemViewModel>(navParam.CattleListItems);
            // Nothing here awaits real work; this line only gives the async method something to
            // await.
            await Task.CompletedTask;
        }
    }
}
