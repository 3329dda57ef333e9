/*
 * Shows a filterable list of bulls built from the seed infos passed in at navigation, and hands
 * the chosen bull to the insemination-registry bull selector. InitializeAsync replaces the backing
 * BullSelectionViewModelList. Until it runs, the protected property lazily builds an empty list,
 * so the properties and commands work on an empty list. Typing goes through FilterSearchAsync, or
 * through the filter command, into FilterBullList, which narrows FilteredList and notifies
 * BullList so the view reads it again. Selecting, either directly or as the first match after the
 * filter command, shows a wait dialog, awaits the selector and then navigates back; any failure
 * becomes an alert dialog.
 */
using Taldara.Components;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Navigation;
using IxnoVan.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
	public class BullEarTagNumberListViewModel : ScViewModelBase, IBullEarTagNumberListViewModel, IBullSetViewModel,
		IInitializableAsync<BullSelectionNavParam>, IFilterSearcher, IFilterSearchStatus
	{
		#region Fields

		private readonly INamedNavigation _navigator;
		private readonly IDialog _dialog;
		private readonly IBullSelectionViewModelFactory _bullSelectionViewModelFactory;
		private readonly IZoInseminationRegistryBullSelector _bullSelector;
		private readonly IMainThreadService _mainThreadService;

		private readonly AsyncCommand _clearFilterCommand;
		private readonly AsyncCommand _filterListCommand;
		private readonly AsyncCommand _selectIdentityCommand;

		private readonly string _clearIcon;
		private readonly string _enterIcon;

		private bool _isBusyFiltering;
		private string _filterText = string.Empty;

		private BullSelectionViewModelList _bullSelectionViewModelList;

		#endregion

		#region Constructor

		public BullEarTagNumberListViewModel(
			INamedNavigation navigator, IDialog dialog,
			IBullSelectionViewModelFactory bullSelectionViewModelFactory,
			IZoInseminationRegistryBullSelector bullSelector, IMainThreadService mainThreadService)
		{
			_bullSelectionViewModelFactory = bullSelectionViewModelFactory ?? throw new ArgumentNullException(nameof(bullSelectionViewModelFactory));
			_navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
			_dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
			_bullSelector = bullSelector ?? throw new ArgumentNullException(nameof(bullSelector));
			_mainThreadService = mainThreadService ?? throw new ArgumentNullException(nameof(mainThreadService));

			// Every can-execute delegate returns true, so the commands stay enabled and the
			// handlers do their own checks.
			_clearFilterCommand = new AsyncCommand(OnClearFilterAsync, CanClearFilter);
			_filterListCommand = new AsyncCommand(OnFilterAsync, CanFilter);
			_selectIdentityCommand = new AsyncCommand(OnSelectIdentityAsync, CanSelectIdentity);

			_clearIcon = "\uF12D";
			_enterIcon = "\uF164";
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Each read builds a new collection copied from FilteredList, so the view gets a fresh
		/// snapshot after every BullList notification, and changes to the returned collection don't
		/// reach the backing list.
		/// </summary>
		public virtual ObservableCollection<IBullSelectionViewModel> BullList
			=> BullSelectionViewModelList == null
				? new ObservableCollection<IBullSelectionViewModel>()
				: new ObservableCollection<IBullSelectionViewModel>(BullSelectionViewModelList.FilteredList);
		public virtual object SelectedBull { get; set; }
		public virtual IEnumerable<ISeedInfo> SeedInfoList => BullSelectionViewModelList?.SeedInfoList
															  ?? new List<ISeedInfo>();
		public virtual ISeedInfo SelectedSeedInfo { get; set; }

		public virtual string ClearIcon => _clearIcon;
		public virtual string EnterIcon => _enterIcon;
		public virtual string FilterText
		{
			get => _filterText;
			set => Set(ref _filterText, value);
		}

		public virtual ICommand ClearFilterCommand => _clearFilterCommand;
		public virtual ICommand FilterListCommand => _filterListCommand;
		public virtual ICommand SelectIdentityCommand => _selectIdentityCommand;

		#endregion

		#region Protected properties

		/// <summary>
		/// Built on first read when InitializeAsync has not run, then kept in the field, which
		/// InitializeAsync later overwrites.
		/// </summary>
		protected virtual BullSelectionViewModelList BullSelectionViewModelList =>
			_bullSelectionViewModelList ??
			(_bullSelectionViewModelList =
				new BullSelectionViewModelList(new List<ISeedInfo>(), _bullSelectionViewModelFactory, string.Empty));

		#endregion

		#region Public methods

		public virtual async Task InitializeAsync(params BullSelectionNavParam[] param)
		{
			// A null array or a null first element leaves the current list as it is; only the
			// first element is used.
			if (param?[0] == null)
				return;

			_bullSelectionViewModelList =
				new BullSelectionViewModelList(param[0].SeedInfos, _bullSelectionViewModelFactory, param[0].SelectedBullEarTagNumber);

			await Task.CompletedTask;
		}

		#endregion

		#region IFilterSearcher implementation

		public virtual bool IsBusyFiltering
		{
			get => _isBusyFiltering;
			set => Set(ref _isBusyFiltering, value);
		}

		public virtual async Task FilterSearchAsync(string query)
		{
			// The busy flag and the list notification are both raised on the main thread, where
			// the bound view is updated.
			await _mainThreadService.InvokeOnMainThreadAsync(() =>
			{
				IsBusyFiltering = true;

				FilterBullList(query);

				IsBusyFiltering = false;
			});
		}

		#endregion

		#region Select Identity command

		protected virtual bool CanSelectIdentity(object arg) => true;

		protected virtual async Task OnSelectIdentityAsync(object arg)
		{
			try
			{
				_dialog.HideWaitDialog();
				_dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

				// The argument is cast to ISeedInfo; a BullSelectionViewModel sent by the filter
				// command implements that interface, so it reaches the selector as is.
				await _bullSelector.SelectBullAsync(arg as ISeedInfo);

				_dialog.HideWaitDialog();
				await _navigator.GoBackAsync();

				_dialog.HideWaitDialog();
			}
			catch (DomainException ex)
			{
				// Domain errors use their own short description as the alert title; other
				// exceptions fall to the next handler and get the registry title.
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
			}
			catch (Exception ex)
			{
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(ex.Message, IxnoVan.Localizations.Localized.titleZoInseminationRegistry);
			}
		}

		#endregion

		#region Filter command

		protected virtual bool CanFilter(object arg) => true;

		protected virtual async Task OnFilterAsync(object arg)
		{
			// A filter text that fails IsValidString leaves the list untouched and selects
			// nothing.
			if (!_filterText.IsValidString())
				return;

			FilterBullList(_filterText);

			// After filtering, the first match is selected at once, with ear tag matches ahead of
			// name matches. For example, filter "12" with one bull tagged "DE12" picks that bull
			// even when others match by name.
			IBullSelectionViewModel bull = BullList.FirstOrDefault();
			if (bull != null) await _selectIdentityCommand.RunAsync(bull);
		}

		protected virtual void FilterBullList(string filter)
		{
			BullList.Clear();

			// A filter that fails IsValidString restores the full list instead of filtering.
			if (!filter.IsValidString())
			{
				BullSelectionViewModelList.ResetFilteredList();
				RaisePropertyChanged(nameof(BullList));
				return;
			}

			BullSelectionViewModelList.FilterList(filter);
			RaisePropertyChanged(nameof(BullList));
		}

		#endregion

		#region Clear filter command

		protected virtual bool CanClearFilter(object arg) => true;

		protected virtual async Task OnClearFilterAsync(object arg)
		{
			// The field is written directly and the change is raised by hand, so the bound text
			// box empties.
			_filterText = string.Empty;
			RaisePropertyChanged(nameof(FilterText));

			BullSelectionViewModelList.ResetFilteredList();
			RaisePropertyChanged(nameof(BullList));

			await Task.CompletedTask;
		}

		#endregion
	}
}
