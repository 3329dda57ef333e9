/*
 * Lets the user review the finding locations passed in on navigation. On confirmation it publishes
 * them through the message hub and goes back. Besides the location list, it exposes a pair of
 * mutually inverse flags for the view, set from whether the finding is musculoskeletal. Errors on
 * either path become a generic alert under the finding location selection title.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;

using IxnoVan.Navigation;

using VALMELIN.Localizations;

using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.ViewModels
{
	public class TreatmentFindingLocationsViewModel : ViewModelBase, IInitializableAsync<FindingLocationSelectionNavParam>
	{

		#region Private Fields

		private readonly INamedNavigation _navigator;
		private readonly IDialog _dialog;
		private readonly IMessageHub _messageHub;
		private ObservableCollection<FindingLocationItemViewModel> _findingLocations;
		private readonly AsyncCommand _confirmSelectionCommand;
		private bool _isConventionalSelection;

		#endregion

		#region Ctors

		public TreatmentFindingLocationsViewModel(INamedNavigation navigator, IDialog dialog, IMessageHub messageHub)
		{			
			_navigator = navigator;
			_dialog = dialog;
			_messageHub = messageHub;
			_confirmSelectionCommand = new AsyncCommand(OnConfirmSelectionAsync, CanConfirmSelection);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Replaced only in InitializeAsync and raises no change notification of its own.
		/// </summary>
		public virtual ObservableCollection<FindingLocationItemViewModel> FindingLocations => _findingLocations;

		public virtual ICommand ConfirmSelectionCommand => _confirmSelectionCommand;

		public virtual bool IsConventionalSelection
		{
			get => _isConventionalSelection;
			set
			{
				// Skips unchanged values. Otherwise both this flag and its inverse are announced,
				// so bindings to either stay in sync.
				if (value == _isConventionalSelection)
					return;
				_isConventionalSelection = value;
				RaisePropertyChanged(nameof(IsConventionalSelection));
				RaisePropertyChanged(nameof(IsNonConventionalSelection));
			}
		}

		/// <summary>
		/// Always the negation of IsConventionalSelection, and announced by that property's setter.
		/// </summary>
		public virtual bool IsNonConventionalSelection => !IsConventionalSelection;

		#endregion

		#region Public Methods

		public virtual async Task InitializeAsync(params FindingLocationSelectionNavParam[] param)
		{
			try
			{
				// A null or empty array, or a null first element, throws inside the try and ends
				// in the generic alert. Only the first parameter is read.
				_findingLocations = new ObservableCollection<FindingLocationItemViewModel>(param[0].FindingLocations);
				// Musculoskeletal findings switch to the non-conventional mode: IsMusculoskeletal
				// true gives IsConventionalSelection false and IsNonConventionalSelection true.
				IsConventionalSelection = !param[0].IsMusculoskeletal;
			}
			catch (Exception _)
			{
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError,
					Localized.titleFindingLocationsSelection);
			}
		}

		#endregion

		#region Protected Methods

		protected virtual bool CanConfirmSelection(object arg)
		{
			return true;
		}

		protected virtual async Task OnConfirmSelectionAsync(object arg)
		{
			try
			{
				await _messageHub.SendAsync(
					new ConfirmedFindingLocationsMessage(_findingLocations.AsEnumerable()));
				// Runs only after the message was sent without error.
				await _navigator.GoBackAsync();
			}
			catch (Exception _)
			{
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError,
					Localized.titleFindingLocationsSelection);
			}
		}
	}

	#endregion
}
