/*
 * Lets the user select one or more animals of the currently selected cattle list and send an
 * ear-tag-loss notification for them. InitializeAsync keeps the full, sorted set of item view
 * models in InitialItemList and hands the same items to the list picker. FilterAsync and
 * ClearFilterCommand replace ItemList with a subset, or with all of those same instances, so
 * selections survive filtering. On confirmation the filter is cleared, the selected items are
 * converted and sent through the notification manager, the result text is shown in an alert and
 * the page navigates back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Extensions;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using VALMELIN;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.ItemViewModels;
using VALMELIN.Utilities;
using Xamarin.Forms;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    public partial class EarTagLossNotificationViewModel : ListPickerViewModel, IInitializableAsync, IEartagLossViewModelFiltering
    {
        private readonly ICollectionSorter _sorter;
        private readonly IEarTagLossNotificationManager _earTagLossNotificationManager;
        private readonly INavigationExt _navigator;
        private readonly IDialog _dialog;
        private readonly ICurrentlySelectedCattleList _currentlySelectedCattleList;
        private readonly IDomainTaskHandler _domainTaskHandler;
        private AsyncCommand _clearFilterCommand;

        public EarTagLossNotificationViewModel(ICollectionSorter sorter, IEarTagLossNotificationManager earTagLossNotificationManager, INavigationExt navigator, IDialog dialog,
            ICurrentlySelectedCattleList currentlySelectedCattleList, IDomainTaskHandler domainTaskHandler)
        {
            _sorter = sorter ?? throw new ArgumentNullException(nameof(sorter));
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _domainTaskHandler = domainTaskHandler ?? throw new ArgumentNullException(nameof(domainTaskHandler));
            _earTagLossNotificationManager = earTagLossNotificationManager ?? throw new ArgumentNullException(nameof(earTagLossNotificationManager));
            _currentlySelectedCattleList = currentlySelectedCattleList ?? throw new ArgumentNullException(nameof(currentlySelectedCattleList));
        }

        /// <summary>
        /// Unfiltered source for filtering: InteractiveFilterList always rebuilds ItemList from
        /// this collection, never from the current ItemList.
        /// </summary>
        protected virtual ObservableCollection<EarTagLossItemViewModel> InitialItemList { get; set; } = new();

        public virtual async Task InitializeAsync()
        {
            // A null result from the factory yields an empty list. The same materialised list
            // feeds both InitialItemList and the picker, so both refer to identical item instances
            // and share their selection state.
            var itemViewModels = CreateEarTagLossItemViewModels()?.ToList() ?? new List<EarTagLossItemViewModel>();
            InitialItemList = new ObservableCollection<EarTagLossItemViewModel>(itemViewModels);

            // Initialize the list picker
            await InitializeAsync(new PickerData[]
            {
                new()
                {
                    // At least one animal must be selected, with no practical upper limit.
                    MinSelectionCount = 1,
                    MaxSelectionCount = int.MaxValue,
                    ItemTemplate = new DataTemplate(typeof(IxnoVan.ItemViews.EarTagLossItemView)),
                    Items = itemViewModels,
                    Title = VALMELIN.Localizations.Localized.NotificationType20,
                    ConfirmationText = VALMELIN.Localizations.Localized.btnOK
                }
            });
        }

        /// <summary>One item per animal of the current cattle list, sorted by ear tag number.</summary>
        protected virtual IEnumerable<EarTagLossItemViewModel> CreateEarTagLossItemViewModels()
            => _currentlySelectedCattleList.CurrentCattleList
                .Select(cattle => cattle.ToAnimalDataObject())
                .ToList()
                .GetSortedCollection(_sorter.MainNumberComparison)
                .Select(animalData => new EarTagLossItemViewModel(animalData));

        /// <summary>
        /// The filter is cleared before submitting because GetSelectedItems reads ItemList; with a
        /// filter active, animals selected earlier but hidden by the filter would otherwise be left
        /// out of the notification.
        /// </summary>
        protected override async Task OnConfirmAsync()
        {
            await base.OnConfirmAsync();
            await OnClearFilterListAsync(null);
            await SubmitNotificationsAsync();
            await _navigator.GoBackAsync();
        }

        protected virtual async Task
            SubmitNotificationsAsync()
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

            var earTagLoss = GetSelectedItems();
            // RunSafeAsync receives the manager's task together with the page Title, and its
            // result is the text shown as the notification result.
            var notificationResult = await _domainTaskHandler.RunSafeAsync(_earTagLossNotificationManager.SendEarTagLossNotificationForCows(earTagLoss), Title);

            _dialog.HideWaitDialog();

            await _dialog.ShowAlertDialogAsync(notificationResult, VALMELIN.Localizations.Localized.msgNotificationResultTitle);
        }

        protected virtual IEnumerable<EarTagLoss> GetSelectedItems()
        {
            // The query is lazy, so selection is read when the manager enumerates it. The cast
            // holds for the lists built in this class, and null entries are skipped by the ?.
            // check.
            return ItemList
                .Cast<EarTagLossItemViewModel>()
                .Where(item => item?.IsSelected == true)
                .Select(item => item.ToDataObject());
        }

        public virtual async Task FilterAsync(string eartag)
        {
            InteractiveFilterList(eartag);

            await Task.CompletedTask;
        }

        protected virtual void InteractiveFilterList(string eartag)
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.msgWait);

            // A null or empty keyword restores the full list.
            if (string.IsNullOrEmpty(eartag))
            {
                ItemList = new ObservableCollection<ISelectable>(InitialItemList);
            }
            else
            {
                // Case-insensitive substring match on ear tag number or name. A null field counts
                // as no match, because the lifted comparison null >= 0 is false. For example, the
                // keyword ab keeps an animal whose ear tag contains AB.
                var filteredResult = InitialItemList.Where(item => item.EarTagNumber?.IndexOf(eartag, StringComparison.InvariantCultureIgnoreCase) >= 0 || item.Name?.IndexOf(eartag, StringComparison.InvariantCultureIgnoreCase) >= 0);
                ItemList = new ObservableCollection<ISelectable>(filteredResult);
            }

            _dialog.HideWaitDialog();
        }

        public ICommand ClearFilterCommand => _clearFilterCommand ??= new AsyncCommand(OnClearFilterListAsync, CanClearFilterList);

        protected virtual bool CanClearFilterList(object arg)
        {
            return true;
        }

        private async Task OnClearFilterListAsync(object arg)
        {
            // The bound search text is reset as well as the list, so the search box and the shown
            // items stay consistent.
            FilterListKeyword = string.Empty;
            InteractiveFilterList(string.Empty);

            await Task.CompletedTask;
        }
    }
}
