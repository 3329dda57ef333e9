/*
 * Drives the leaving-notification screen: the user picks one leaving reason and one or more
 * animals through the selection picker, and both choices are stored in the injected Model. After
 * each pick the send command is re-evaluated. It can only run with at least one selected animal
 * and a non-blank reason text. Sending converts Model into a business object and passes it to the
 * leaving-notification manager inside the base class's token check. It then shows a success alert
 * and navigates back, and failures are turned into alert dialogs. The animal list is fetched
 * through the same token check, and a null result leaves the picker closed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.Exceptions;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Extensions;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Models;
using VALMELIN.Services;
using VALMELIN.Utilities;

namespace VALMELIN.ViewModels
{
    public class LeavingNotificationViewModel : ViewModelBase
	{
		private readonly ICollectionSorter _sorter;
		private readonly Taldara.Components.XamarinForms.Navigation.INamedNavigation _navigator;
		private readonly Taldara.Components.XamarinForms.IDialog _dialog;
        private readonly ILeavingNotificationManager _leavingNotificationManager;
		private readonly IAnimalListManager _animalListManager;
		private readonly ISelectionPickerFacade _selectionPicker;
		private readonly AsyncCommand _selectLeavingReasonCommand;
		private readonly AsyncCommand _selectAnimalsCommand;
		private bool _isLeavingAnimalsVisible;
		private readonly AsyncCommand _sendLeavingNotificationCommand;

		/// <summary>
		/// Every dependency stored here is null-checked, while messageHub and
		/// openAuthValidationUiHelper are only handed to the base constructor. The three commands
		/// wrap protected virtual handlers, so a subclass overriding those handlers changes what
		/// the commands do.
		/// </summary>
		public LeavingNotificationViewModel(INamedNavigation navigator, 
                                            ICollectionSorter sorter,
                                            IDialog dialog, 
                                            IMessageHub messageHub, 
                                            ILeavingNotificationManager leavingNotificationManager, 
                                            IAnimalListManager animalListManager,
                                            IOpenAuthValidationUiHelper openAuthValidationUiHelper,
                                            ILeavingNotificationModel leavingNotificationModel,
                                            ISelectionPickerFacade selectionPicker) : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
		{
			_navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
		    _sorter = sorter ?? throw new ArgumentNullException(nameof(sorter));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
		    _animalListManager = animalListManager ?? throw new ArgumentNullException(nameof(animalListManager));
		    _selectionPicker = selectionPicker ?? throw new ArgumentNullException(nameof(selectionPicker));
            _leavingNotificationManager = leavingNotificationManager ?? throw new ArgumentNullException(nameof(leavingNotificationManager));
		    Model = leavingNotificationModel ?? throw new ArgumentNullException(nameof(leavingNotificationModel));
		    _sendLeavingNotificationCommand = new AsyncCommand(OnSendNotificationAsync, CanSendCommand);
		    _selectLeavingReasonCommand = new AsyncCommand(OnSelectLeavingReasonAsync, CanSelectLeavingReason);
		    _selectAnimalsCommand = new AsyncCommand(OnSelectAnimalsAsync, CanSelectAnimals);
		}

		public virtual ILeavingNotificationModel Model { get; }

        public virtual ICommand SelectLeavingReasonCommand => _selectLeavingReasonCommand;

		protected virtual async Task OnSelectLeavingReasonAsync(object parameter)
		{
			// Each leaving-reason entry becomes a pick item. Item2 is the shown text, and Item1 is
			// cast to int as IndexValue, which later becomes the key of
			// LeavingReasonSelectionValue. All items start unselected.
			var list = (from entry in LocalizationUtil.GetLeavingReasonList()	
						select new SimpleSelectableItemViewModel
						{
							MainText = entry.Item2,
							IndexValue = (int)entry.Item1,
							IsSelected = false                            
						}).ToList();

			var selectedItem = await _selectionPicker.LetUserPickSingleAsync(list, Localized.lblLeavingType);
		    // The reason is reset before the result is checked, so cancelling or confirming
		    // without a selection clears an earlier choice instead of keeping it.
		    Model.SelectedLeavingReason = new LeavingReasonSelectionValue();
			
			if (selectedItem != null && selectedItem.IsSelected)
		        Model.SelectedLeavingReason = new LeavingReasonSelectionValue(selectedItem.IndexValue, selectedItem.MainText);

			// CanSendCommand reads the reason text, so the send command must be told to re-query
			// after every pick.
			_sendLeavingNotificationCommand?.RaiseCanExecuteChanged();
		}

		protected virtual bool CanSelectLeavingReason(object arg) => true;

		public virtual ICommand SelectAnimalsCommand => _selectAnimalsCommand;

		protected virtual bool CanSelectAnimals(object arg) => true;

		protected virtual async Task OnSelectAnimalsAsync(object arg)
		{
		    // When the token is invalid this yields the default value instead of a list, so the
		    // picker is not opened after the login screen opens.
		    var animalResult = await OnAccessingWebserviceAsync(() => _animalListManager.GetAnimalListAsync());
		    // Returning here leaves Model.LeavingAnimals and the visibility flag exactly as they
		    // were.
		    if (animalResult == null)
		    {
		        return;
		    }
		    var animalList = animalResult
		        .ToList()
		        .GetSortedCollection(_sorter.MainNumberComparison); //Sorted by Ear TAG number

		    // ctr numbers the items in sorted order as the lazy query is enumerated, so three
		    // animals get IndexValue 0, 1 and 2.
		    int ctr = 0;
			var list = from entry in animalList
					   select new SimpleSelectableItemViewModel
					   {
						   // Animals already in LeavingAnimals are pre-checked by matching their
						   // ear tag against the stored MainText, so reopening the picker shows
						   // the previous choice.
						   MainText = entry.EarTagNumber,
						   DetailText = entry.Name,
						   IsSelected = Model.LeavingAnimals.Select(ani => ani.MainText)
						                                    .Contains(entry.EarTagNumber),
						   IndexValue = ctr++
					   };


			var selectedItems = await _selectionPicker.LetUserPickMultipleAsync(list, Localized.titleAnimalListHead);

			// The old collection is emptied before being replaced, so any holder of the previous
			// instance also sees it empty. A null picker result becomes an empty collection.
			Model.LeavingAnimals.Clear();
			Model.LeavingAnimals = new ObservableCollection<SimpleSelectableItemViewModel>(selectedItems ?? new List<SimpleSelectableItemViewModel>());
			// Select followed by Any only tests whether the collection has items. The flag is
			// therefore true for any non-empty result, whatever each item's IsSelected value is.
			IsLeavingAnimalsVisible = Model.LeavingAnimals.Select(ani => ani.IsSelected).Any();
			
			_sendLeavingNotificationCommand?.RaiseCanExecuteChanged();
        }

		public virtual bool IsLeavingAnimalsVisible
		{
			get => _isLeavingAnimalsVisible;
			set
			{
				// Change notification is raised only when the value actually changes.
				if (_isLeavingAnimalsVisible == value)
				{
				    return;
				}
				_isLeavingAnimalsVisible = value;
				RaisePropertyChanged(nameof(IsLeavingAnimalsVisible));
			}
		}

		/// <summary>
		/// DateTime.Today is read on every get, so this upper bound follows the current day, while
		/// MinDate is a fixed constant.
		/// </summary>
		public virtual DateTime MaxDate => DateTime.Today;

		public virtual DateTime MinDate => new DateTime(1980, 1, 1);

		public virtual ICommand SendLeavingNotificationCommand => _sendLeavingNotificationCommand;

	    protected virtual bool CanSendCommand(object arg)
        {
            // Sending needs at least one animal whose IsSelected is true and a reason text that is
            // not null, empty or whitespace.
            if (!Model.LeavingAnimals.Any(ani => ani.IsSelected)
                || string.IsNullOrWhiteSpace(Model.SelectedLeavingReason.Text))
            {
                return false;
            }
            return true;
        }

		protected virtual async Task OnSendNotificationAsync(object obj)
		{
			try
			{
				// Any wait dialog still showing is hidden first, so only one is displayed during
				// the send.
				_dialog.HideWaitDialog();
				_dialog.ShowWaitDialog(Localized.lblWait);

				await OnAccessingWebserviceAsync(() => _leavingNotificationManager.SendLeavingNotificationAsync(Model.ToBusinessObject()));
			
				_dialog.HideWaitDialog();
				// The success alert is awaited, so the screen navigates back only after the user
				// dismisses it.
				await _dialog.ShowAlertDialogAsync(Localized.msgNotificationResultSuccessMessage, Localized.msgNotificationResultTitle);
				await _navigator.GoBackAsync();
			}
			catch (DomainException ex)
			{
				// Domain errors show their own message and short description. The wait dialog is
				// hidden in each catch because the exception skipped the hide in the try block.
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
			}
			catch (Exception)
			{
				_dialog.HideWaitDialog();
				// Any other exception is reported with a generic localized message instead of
				// propagating out of the command.
				await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.msgWriteCattleLeavingBatchNotificationRequestErrorTitle);
			}
		}
    }
}
