/*
 * Base for a filterable multi-selection list that is filled from navigation parameters.
 * InitializeAsync wraps the passed items and subscribes to each item's IsSelected changes. It also
 * keeps a fixed snapshot in InitialSelectableList. Filtering always starts from that snapshot and
 * replaces SelectableList with a new collection. Here the properties are plain and the commands
 * are null, so a derived class supplies notifying properties and the commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Navigation;
using Xamarin.Forms.Internals;

namespace IxnoVan.ViewModels
{
	public class CattleBatchArrivalMultiSelectionViewModelBase : ScViewModelBase, 
	ICattleBatchArrivalMultiSelectionViewModel, IFilterSearcher, IFilterListItemSelection, IInitializableAsync<FilterMultiSelectionNavParam>
	{
		public virtual bool IsSelectAll { get; set; }
		public virtual ICommand ClearFilterCommand { get; set; }
		public virtual ICommand ConfirmCommand { get; set; }

		public virtual async Task InitializeAsync(params FilterMultiSelectionNavParam[] param)
		{
			if (param?[0] == null)
				return;

			var filterMultiSelectionNavParam = param[0];
			SelectableList = new ObservableCollection<SimpleSelectableItemViewModel>(filterMultiSelectionNavParam
				.SelectionItemViewModels);

			// Each handler reacts only to IsSelected: it clears select-all when needed and
			// refreshes the confirm command, a step that is skipped when ConfirmCommand is not an
			// AsyncCommand.
			SelectableList.ForEach(item =>
			{
				item.PropertyChanged += (sender, args) =>
				{
					if (args.PropertyName == nameof(SimpleSelectableItemViewModel.IsSelected))
					{
						this.ToggleSelectAll(item);
						((ConfirmCommand as AsyncCommand))?.RaiseCanExecuteChanged();
					}
				};
			});
			
			// The snapshot is taken once and later filters narrow it, so the items and their ticks
			// survive filtering.
			InitialSelectableList = SelectableList.ToList();

			OnMultiSelectionCompletedTask = filterMultiSelectionNavParam.OnMultiSelectionCompletedTask;

			IsBusy = false;
			await Task.CompletedTask;
		}

		public virtual Task FilterSearchAsync(string query)
		{
			this.FilterSelectableList(query);
			return Task.CompletedTask;
		}

		public virtual Task SelectItemAsync(object item)
		{
			if (item is SimpleSelectableItemViewModel itemViewModel)
			{
				// Tapping flips the item's tick, and the select-all and confirm updates also run
				// here directly.
				itemViewModel.IsSelected = !itemViewModel.IsSelected;
				this.ToggleSelectAll(itemViewModel);
				((ConfirmCommand as AsyncCommand))?.RaiseCanExecuteChanged();
			}
			return Task.CompletedTask;
		}
		
		protected virtual void ToggleSelectAll(SimpleSelectableItemViewModel simpleSelectableItemViewModel)
		{
			if (IsSelectAll && !simpleSelectableItemViewModel.IsSelected)
			{
				IsSelectAll = false;
			}
		}

		protected virtual void FilterSelectableList(string filterText)
		{
			// IsBusy is true only while the new collection is built, which the derived clear
			// command checks.
			IsBusy = true;

			SelectableList = new ObservableCollection<SimpleSelectableItemViewModel>(CreateFilteredSimpleSelectableItemViewModels(filterText));
			
			IsBusy = false;
		}

		protected virtual IEnumerable<SimpleSelectableItemViewModel> CreateFilteredSimpleSelectableItemViewModels(string filterText)
		{
			// A valid filter keeps items whose main or detail text contains it, ignoring case, so
			// "cow" matches "Brown Cow"; otherwise the full snapshot is returned.
			return filterText.IsValidString()
				? InitialSelectableList.Where(selectable =>
					selectable.MainText.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) >= 0 ||
					selectable.DetailText.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) >= 0)
				: InitialSelectableList;
		}

		public virtual ObservableCollection<SimpleSelectableItemViewModel> SelectableList { get; set; } = new ObservableCollection<SimpleSelectableItemViewModel>();
		public virtual string ClearIcon { get; set; } = string.Empty;
		public virtual string FilterText { get; set; } = string.Empty;
		protected virtual IEnumerable<SimpleSelectableItemViewModel> InitialSelectableList { get; set; } = new List<SimpleSelectableItemViewModel>();
		/// <summary>
		/// The default callback completes at once and does nothing.
		/// </summary>
		protected virtual Func<IEnumerable<SimpleSelectableItemViewModel>, Task> OnMultiSelectionCompletedTask { get; set; } =
			async items =>  await Task.CompletedTask;
	}
}
