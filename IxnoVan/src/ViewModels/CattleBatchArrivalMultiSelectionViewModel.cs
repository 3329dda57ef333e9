/*
 * Multi-selection picker with a text filter, a select-all check box and a confirm step. It
 * overrides the base class's plain properties with notifying ones, and it creates the clear and
 * confirm commands lazily on first read. Select-all ticks or unticks every item in the list
 * currently shown, while unticking a single item clears only the select-all flag. Confirm passes
 * the ticked items of the full, unfiltered list to the callback set in InitializeAsync, then
 * navigates back.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using Xamarin.Forms.Internals;

namespace IxnoVan.ViewModels
{
	public class CattleBatchArrivalMultiSelectionViewModel : CattleBatchArrivalMultiSelectionViewModelBase
	{
		private readonly INavigationExt _navigation;
		private ICommand _confirmCommand;
		private ICommand _clearFilterCommand;
		private string _filterText;
		private string _listSearchPlaceholder;
		private ObservableCollection<SimpleSelectableItemViewModel> _selectableList = new ObservableCollection<SimpleSelectableItemViewModel>();

		public override string ClearIcon { get; set; } = "\uF12D";
			
		public CattleBatchArrivalMultiSelectionViewModel(	INavigationExt navigation)
		{
			_navigation = navigation;
		}

		public override ObservableCollection<SimpleSelectableItemViewModel> SelectableList
		{
			get => _selectableList;
			set => Set(ref _selectableList, value);
		}

		public override string FilterText
		{
			get => _filterText;
			set => Set(ref _filterText, value);
		}

		private bool _isSelectAll;
		public override bool IsSelectAll
		{
			get => _isSelectAll;
			set
			{
				// Without this check, the check box writing back the flag that ToggleSelectAll
				// cleared would clear every item.
				if (_isSelectAll == value) return;
				_isSelectAll = value;
				// Only SelectableList is walked, so while a filter is active the hidden items keep
				// their state.
				foreach (SimpleSelectableItemViewModel item in SelectableList)
				{
					item.IsSelected = _isSelectAll;
				}
				RaisePropertyChanged(nameof(IsSelectAll));
			}			
		}

		protected override void ToggleSelectAll(SimpleSelectableItemViewModel simpleSelectableItemViewModel)
		{
			// Unticking an item clears only the flag; the other items keep their ticks.
			if (_isSelectAll && !simpleSelectableItemViewModel.IsSelected)
			{
				// The field is set directly rather than through IsSelectAll, and the change is
				// raised by hand.
				_isSelectAll = false;
				RaisePropertyChanged(nameof(IsSelectAll));
			}
		}

		public override ICommand ClearFilterCommand => _clearFilterCommand ?? (_clearFilterCommand = new AsyncCommand(OnClearFilterAsync, CanClearFilter));
		public override ICommand ConfirmCommand => _confirmCommand ?? (_confirmCommand = new AsyncCommand(OnConfirmAsync, CanConfirm));

		#region ClearFilterCommand

		protected virtual bool CanClearFilter(object arg)
		{
			return true;
		}

		protected virtual async Task OnClearFilterAsync(object arg)
		{
			// Does nothing while the base class is rebuilding the list.
			if (IsBusy) return;
			
			FilterText = string.Empty;
			this.FilterSelectableList(string.Empty);

			await Task.CompletedTask;
		}

		#endregion

		#region ConfirmCommand

		protected virtual bool CanConfirm(object arg)
		{
			// Enabled when any item in the shown list is ticked; the base class refreshes this
			// state after each tick change.
			return SelectableList.Any(selectable => selectable.IsSelected);
		}

		protected virtual async Task OnConfirmAsync(object arg)
		{
			// Ticked items hidden by the filter are included too, because the full list is used.
			await this.OnMultiSelectionCompletedTask(InitialSelectableList
				.Where(selectable => selectable.IsSelected));

			await _navigation.GoBackAsync();
		}

		#endregion
	}
}
