/*
 * Drives a screen for ordering cattle ear tags: the user picks an ear tag type from a list, enters
 * an amount, and saves the order. Picking a type stores its key in _selectedEarTagType, fills the
 * two info texts from the resources service, and clears the amount. Save is enabled only while a
 * type is stored and the amount is above zero. Saving goes through the manager under a wait
 * dialog, shows a success alert, then navigates back.
 */
using Autofac.Core;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using static IxnoVan.Localizations.Localized;
using static System.Diagnostics.Debugger;


namespace IxnoVan.ViewModels
{
    public class OrderCattleEarTagsViewModel : ViewModelAbs, IOrderCattleEarTagsViewModel, Taldara.Components.IInitializableAsync
    {
        private readonly INavigationExt _navigator;
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly IOrderCattleEarTagsManager _orderCattleEarTagsManager;
        private readonly IOrderCattleEarTagsResources _orderCattleEarTagsResources;


        /// <summary>
        /// Each dependency is checked here, so every later member can use the fields without null
        /// checks.
        /// </summary>
        public OrderCattleEarTagsViewModel(INavigationExt navigator, IDialog dialog, IDomainTaskHandler taskHandler,
                                           ISinglePickerNavigationHandler singlePickerNavigationHandler, IOrderCattleEarTagsManager orderCattleEarTagsManager,
                                           IOrderCattleEarTagsResources orderCattleEarTagsResources)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _singlePickerNavigationHandler = singlePickerNavigationHandler ?? throw new ArgumentNullException(nameof(singlePickerNavigationHandler));
            _orderCattleEarTagsManager = orderCattleEarTagsManager ?? throw new ArgumentNullException(nameof(orderCattleEarTagsManager));
            _orderCattleEarTagsResources = orderCattleEarTagsResources ?? throw new ArgumentNullException(nameof(orderCattleEarTagsResources));
        }

        public virtual async Task InitializeAsync()
        {
            try
            {
                // Resets the form to its empty state; the info texts become empty strings while
                // the amount becomes null, which also raises CanExecuteChanged through its setter.
                EarTagType = string.Empty;
                EarTagTypeInfo = string.Empty;
                EarTagTypeAmount = null;
                EarTagTypeAmountInfo = string.Empty;
                // The selected key is cleared through the field, with no change notification, so
                // the explicit CanExecuteChanged call below is what refreshes Save.
                _selectedEarTagType = null;
                _saveCommand?.RaiseCanExecuteChanged();
            }
            catch (Exception)
            {
                // Debugger.Break pauses an attached debugger before the error alert is shown.
                Break();
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(msgUnknownError, titleOrderCattleEarTags);
            }
        }

        private string _earTagType;
        public virtual string EarTagType
        {
            get => _earTagType;
            set => Set(ref _earTagType, value);
        }

        private AsyncCommand _selectEarTagTypeCommand;
        /// <summary>
        /// The command is created on first access and cached, so _saveCommand-style null checks
        /// elsewhere cover the case where the view has not bound it yet.
        /// </summary>
        public virtual ICommand SelectEarTagTypeCommand => _selectEarTagTypeCommand ?? (_selectEarTagTypeCommand = new AsyncCommand(OnSelectEarTagTypeAsync, CanSelectEarTagType));
        public virtual bool CanSelectEarTagType(object arg) => true;
        public virtual async Task OnSelectEarTagTypeAsync(object arg)
        {
            // The manager gets the current key, which may be null. If the safe run yields null, an
            // empty dictionary gives an empty picker list. Each entry maps its key to IndexValue,
            // and only the entry whose key equals the stored key is marked selected.
            var earTagTypes = (await _taskHandler.RunSafeAsync(_orderCattleEarTagsManager.GetEarTagTypesAsync(_selectedEarTagType), titleOrderCattleEarTags) ?? new Dictionary<int, string>())
                                        .Select(earTagType => new SimpleSelectableItemViewModel
                                        {
                                            MainText = earTagType.Value,
                                            IndexValue = earTagType.Key,
                                            IsSelected = _selectedEarTagType != null && earTagType.Key == _selectedEarTagType.Value
                                        })
                                        .ToList();
            var earTagTypePicked = await _singlePickerNavigationHandler.LetUserPickSingleAsync(earTagTypes, titleOrderCattleEarTags);
            // A null result means nothing was picked, and all current values stay unchanged.
            if (earTagTypePicked != null)
            {
                EarTagType = earTagTypePicked.MainText;
                EarTagTypeInfo = _orderCattleEarTagsResources.GetEarTagTypeInfo(earTagTypePicked.IndexValue);
                EarTagTypeAmountInfo = _orderCattleEarTagsResources.GetEarTagTypeAmountInfo(earTagTypePicked.IndexValue);
                _selectedEarTagType = earTagTypePicked.IndexValue;
                // Any amount entered for the previous type is dropped, so Save stays disabled
                // until a new amount is entered.
                EarTagTypeAmount = null;
                _saveCommand?.RaiseCanExecuteChanged();
            }
        }

        private string _earTagTypeInfo;
        public virtual string EarTagTypeInfo
        {
            get => _earTagTypeInfo;
            set => Set(ref _earTagTypeInfo, value);
        }

        /// <summary>
        /// Holds the key of the picked ear tag type, or null when none is picked; it is passed to
        /// both GetEarTagTypesAsync and SaveAsync.
        /// </summary>
        private int? _selectedEarTagType;

        private int? _earTagTypeAmount;
        public virtual int? EarTagTypeAmount
        {
            get => _earTagTypeAmount;
            set
            {
                Set(ref _earTagTypeAmount, value);
                // Refreshes Save on every amount change, because CanSave depends on the amount.
                _saveCommand?.RaiseCanExecuteChanged();
            }
        }

        private string _earTagTypeAmountInfo;
        public virtual string EarTagTypeAmountInfo
        {
            get => _earTagTypeAmountInfo;
            set => Set(ref _earTagTypeAmountInfo, value);
        }

        private AsyncCommand _saveCommand;
        public virtual ICommand SaveCommand => _saveCommand ?? (_saveCommand = new AsyncCommand(OnSaveAsync, CanSave));
        /// <summary>
        /// The lifted comparison is false for null, so amount null or 0 with a type picked gives
        /// false, while amount 5 gives true.
        /// </summary>
        public virtual bool CanSave(object arg) => _selectedEarTagType != null && _earTagTypeAmount > 0;
        public virtual async Task OnSaveAsync(object arg)
        {
            // Repeats the null checks in case the command runs without CanSave being consulted.
            if (_selectedEarTagType == null || _earTagTypeAmount == null)
            {
                _dialog.HideWaitDialog();
                _dialog.ShowToast(msgUnknownError, ToastDuration.Long);
                return;
            }

            await _taskHandler.RunSafeAsync(SaveOrderAsync(), titleOrderCattleEarTags);
        }

        private async Task SaveOrderAsync()
        {
            // Hiding first clears any wait dialog still showing before the saving message appears.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(msgSavingOrderNewCattleEartags);

            await _orderCattleEarTagsManager.SaveAsync(_selectedEarTagType, _earTagTypeAmount);

            _dialog.HideWaitDialog();
            await _dialog.ShowAlertDialogAsync(msgSaveOrderNewCattleEarTagsSuccess, titleOrderCattleEarTags);
            _dialog.HideWaitDialog();

            // After the alert is closed, a wait dialog with an empty message shows for 300 ms
            // before the page navigates back.
            _dialog.ShowWaitDialog(string.Empty);
            await Task.Delay(300);
            _dialog.HideWaitDialog();

            await _navigator.GoBackAsync();
        }
    }
}
