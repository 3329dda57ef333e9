/*
 * Shows the extended finding groups passed in on navigation. On confirmation it publishes them
 * through the message hub and returns to the previous page. The message carries the collection
 * held by this view model, including any changes the view made to its items. Errors on both paths
 * become a generic alert under the extended finding selection title.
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
	public class TreatmentExtendedFindingSelectionViewModel : ViewModelBase, IInitializableAsync<ExtendedFindingSelectionNavParam>
	{

		#region Private Fields

		private readonly INamedNavigation _navigator;
		private readonly IDialog _dialog;
		private readonly IMessageHub _messageHub;
		private ObservableCollection<ExtendedFindingGroup> _extendedFindings;
		private readonly AsyncCommand _confirmSelectionCommand;

		#endregion

		#region Ctors

		public TreatmentExtendedFindingSelectionViewModel(INamedNavigation navigator, IDialog dialog,
			IMessageHub messageHub)
		{			
			_navigator = navigator;
			_dialog = dialog;
			_messageHub = messageHub;
			_confirmSelectionCommand = new AsyncCommand(OnConfirmSelectionAsync, CanConfirmSelection);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Replaced only in InitializeAsync and raises no change notification, so a view that bound
		/// earlier does not see the new collection.
		/// </summary>
		public virtual ObservableCollection<ExtendedFindingGroup> ExtendedFindings => _extendedFindings;

		public virtual ICommand ConfirmSelectionCommand => _confirmSelectionCommand;

		#endregion

		#region Public Methods

		public virtual async Task InitializeAsync(params ExtendedFindingSelectionNavParam[] param)
		{
			try
			{
				// A null array is turned into an exception inside the try, so it ends in the same
				// generic alert.
				if (param == null)
					throw new ArgumentNullException(nameof(param));

				// Only the first navigation parameter is used, and its groups are copied into a
				// new observable collection.
				_extendedFindings = new ObservableCollection<ExtendedFindingGroup>(param[0].ExtendedFindings);
			}
			catch (Exception _)
			{
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError,
					Localized.titleExtendedFindingSelection);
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
					new ConfirmedExtendedFindingsMessage(_extendedFindings.AsEnumerable()));
				// Navigation back happens only after the message was sent without error.
				await _navigator.GoBackAsync();
			}
			catch (Exception _)
			{
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError,
					Localized.titleExtendedFindingSelection);
			}
		}
	}

	#endregion
}
