/*
 * Sends a leaving notification for the selected cattle, opens the accompanying-document page, or
 * does both. SendNotificationAsync passes the processing task to the domain task handler.
 * Processing first applies the slaughterhouse exit-reason rule, then branches on the chosen
 * document method. Document list items are built from the selected ear tags, with name and gender
 * looked up in the currently selected cattle list. CanSendNotification separately reports whether
 * the selection and choices are complete enough to send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Navigation;
using VALMELIN.Domain.Enums;
using Localized = VALMELIN.Localizations.Localized;

namespace IxnoVan.ViewModels
{
	public class NotifyLeavingAnimalsHandlers : INotifyLeavingAnimalsHandlers
	{
		private readonly ISCLeavingNotificationManager _leavingNotificationManager;
		private readonly ICurrentlySelectedCattleList _currentlySelectedCattleList;
		private readonly INavigationExt _navigator;
		private readonly IDialog _dialog;
		private readonly IAppContext _appContext;

		private readonly IDomainTaskHandler _domainTaskHandler;

		public NotifyLeavingAnimalsHandlers(
			INavigationExt navigator,
			IDialog dialog,
			IAppContext appContext,
			IDomainTaskHandler domainTaskHandler,
			ISCLeavingNotificationManager leavingNotificationManager,
			ICurrentlySelectedCattleList currentlySelectedCattleList
		)
		{
			_navigator = navigator;
			_dialog = dialog;
			_appContext = appContext;

			_domainTaskHandler = domainTaskHandler;

			_leavingNotificationManager = leavingNotificationManager;
			_currentlySelectedCattleList = currentlySelectedCattleList;
		}

		public virtual Task SendNotificationAsync(IScLeavingNotificationViewModel viewModel)
		{
			// ProcessLeavingAnimalsNotificationAsync is called here, so it runs synchronously up
			// to its first incomplete await before RunSafeAsync receives the task. The localized
			// result title is passed along with it.
			return _domainTaskHandler.RunSafeAsync(ProcessLeavingAnimalsNotificationAsync(viewModel), Localized.msgNotificationResultTitle);
		}

		/// <summary>
		/// The slaughterhouse check runs before any branch, so an invalid selection never sends or
		/// navigates.
		/// </summary>
		protected virtual async Task ProcessLeavingAnimalsNotificationAsync(IScLeavingNotificationViewModel viewModel)
		{
			// NAV required leaving reason and invalid selection for slaughterhouse
			if (viewModel.SelectedLeavingReason == LeavingReasonType.ToSlaughterhouse && IsLeavingReasonValidatedSlaughterHouse(viewModel) == false)
			{
				// Any wait dialog is hidden before the alert is awaited, and processing stops
				// here.
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(IxnoVan.Localizations.Localized.msgDepartureReasonsRequired, string.Empty);
				return;
			}

			// A null method falls through and nothing happens. A value outside the three handled
			// cases reaches the default branch and throws.
			if (viewModel.SelectedAccompanyingDocumentMethod != null)
			{
				switch (viewModel.SelectedAccompanyingDocumentMethod)
				{
					// ManualDocument
					case LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument:
						{
							// The notification is sent first. Navigation back happens only after
							// the send and its success alert complete, so a throw from the send
							// skips navigation.
							await SendLeavingNotificationAsync(viewModel);
							await _navigator.GoBackAsync();
						}
						break;

					// AccompanyingDocumentReceipt
					case LeavingAnimalsAccompanyingDocumentType.WithAccompanyingDocument:
						{
							await SendLeavingNotificationAsync(viewModel);
							await _navigator.GoToAsync<AccompanyingDocumentNavParam>("Page-AccompanyingDocument", new AccompanyingDocumentNavParam(
								CreateAccompanyingDocumentCattleListItemViewModels(viewModel),
								viewModel.LeaveDate));
						}
						break;

					// AccompanyingDocumentGenerator
					case LeavingAnimalsAccompanyingDocumentType.OnlyAccompanyingDocument:
						{
							// Only the document page is opened; no leaving notification is sent in
							// this case.
							await _navigator.GoToAsync<AccompanyingDocumentNavParam>("Page-AccompanyingDocument", new AccompanyingDocumentNavParam(
								CreateAccompanyingDocumentCattleListItemViewModels(viewModel),
								viewModel.LeaveDate));
						}
						break;
					default:
						throw new InvalidOperationException("Out of range selection");
				}
			}
		}

		/// <summary>
		/// Each selected item's MainText is used as the ear tag number. ToList runs the lookups
		/// once, but the OrderBy is deferred, so sorting with EarTagNumberComparer happens each
		/// time the result is enumerated.
		/// </summary>
		protected virtual IEnumerable<AccompanyingDocumentCattleListItemViewModel> CreateAccompanyingDocumentCattleListItemViewModels(IScLeavingNotificationViewModel viewModel)
		{
			return viewModel.MultiItemsSelected
				.Select(item => item.MainText)
				.Select(earTagNumber => new
				{
					earTagNumber,
					earTagMetaData = GetEarTagMetaData(_currentlySelectedCattleList.CurrentCattleList, earTagNumber)
				})
				.Select(a => new AccompanyingDocumentCattleListItemViewModel
				{
					EarTagNumber = a.earTagNumber,
					Name = a.earTagMetaData.Name,
					Gender = a.earTagMetaData.Gender
				})
				.ToList()
				.OrderBy(x => x.EarTagNumber, EarTagNumberComparer.CreateInstance());
		}

		/// <summary>
		/// Returns the first entity whose ear tag equals the given one after trimming and ignoring
		/// case, so " de123 " matches "DE123". A null earTagNumber matches an entity whose ear tag
		/// is null. With no match the result is an empty name and a null gender.
		/// </summary>
		internal static (string Name, Gender? Gender) GetEarTagMetaData(IEnumerable<ICattleEntity> cattleEntities, string earTagNumber)
		{
			var cattleEntity = cattleEntities.FirstOrDefault(c =>
				string.Equals(c.EarTagNumber?.Trim(), earTagNumber?.Trim(), StringComparison.InvariantCultureIgnoreCase)
			);

			return (Name: cattleEntity?.Name ?? string.Empty, Gender: cattleEntity?.Gender);
		}

		protected virtual async Task SendLeavingNotificationAsync(IScLeavingNotificationViewModel viewModel)
		{
			// A leaving reason is required because its Value is read when building the aggregate
			// below.
			if (viewModel.SelectedLeavingReason == null)
			{
				throw new InvalidOperationException(nameof(viewModel.SelectedLeavingReason));
			}

			// Any existing wait dialog is hidden before a new one with the wait label is shown for
			// the duration of the send.
			_dialog.HideWaitDialog();
			_dialog.ShowWaitDialog(Localized.lblWait);

			await _leavingNotificationManager.SendLeavingNotificationAsync(new AnimalLeavingAggregateEntity
			{
				AnimalLeavingItemEntities = viewModel.MultiItemsSelected.Select(item => new AnimalLeavingItemEntity
				{
					EarTagNumber = item.MainText,
					MainLeavingReasonBreeding = item.ExitReason.HasValue ? (int?)item.ExitReason.GetValueOrDefault() : null
				}).ToList(),
				Date = viewModel.LeaveDate,
				LeavingReason = viewModel.SelectedLeavingReason.Value
			});

			// The wait dialog is closed once the send completes, and then the success alert is
			// awaited.
			_dialog.HideWaitDialog();

			await _dialog.ShowAlertDialogAsync(Localized.msgNotificationResultSuccessMessage, Localized.msgNotificationResultTitle);
		}

		#region  Validation

		protected virtual bool IsLeavingReasonValidatedSlaughterHouse(IScLeavingNotificationViewModel viewModel)
		{
			// With no current ZO memberships the rule does not apply and any selection passes.
			// Otherwise every selected item must carry an exit reason. For example, three items
			// where one has no ExitReason fail.
			if (_appContext.CurrentZoMemberships.Any() == false)
			{
				return true;
			}

			return _appContext.CurrentZoMemberships.Any()
				? viewModel.MultiItemsSelected.All(itm => itm.ExitReason != null)
				: false;
		}

		public virtual bool CanSendNotification(IScLeavingNotificationViewModel viewModel)
		{
			// Returns true only for 1 to 25 selected items with both a leaving reason and a
			// document method chosen. Zero items, or 26 or more, return false.
			return (viewModel.MultiItemsSelected.Any() && viewModel.MultiItemsSelected.Count < 26)
				&& viewModel.SelectedLeavingReason != null
				&& viewModel.SelectedAccompanyingDocumentMethod != null;
		}
		#endregion

	}
}
