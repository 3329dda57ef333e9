/*
 * Backs a race picker page. InitializeAsync loads the recent and full item lists from a
 * RaceSelectionNavParam, and nothing is shown until it runs. Tapping an item marks that race in
 * both lists, sends a SelectedRaceMessage through the message hub with the item's text and int
 * value, and then navigates back.
 */
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Enums;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;

namespace IxnoVan.ViewModels
{
    public class RaceSelectionViewModel : ViewModelAbs, IInitializableAsync<RaceSelectionNavParam>, IRaceSelectionViewModel
    {
        private readonly INavigationExt _navigator;
        private readonly IMessageHub _messageHub;
        private bool _isLastUsedItemAvailable;
        public virtual ObservableCollection<SimpleSelectableItemViewModel> LastUsedItemList { get; set; } = new ObservableCollection<SimpleSelectableItemViewModel>();
        public virtual ObservableCollection<SimpleSelectableItemViewModel> AllItemList { get; set; } = new ObservableRangeCollection<SimpleSelectableItemViewModel>();

        public RaceSelectionViewModel(
            INavigationExt navigator,
            IMessageHub messageHub)
        {
            _navigator = navigator;
            _messageHub = messageHub;
        }

        public virtual bool IsLastUsedItemAvailable
        {
            get => _isLastUsedItemAvailable;
            set => Set(ref _isLastUsedItemAvailable, value);
        }

        /// <summary>
        /// A new AsyncCommand is created on each read of the property.
        /// </summary>
        public virtual ICommand SelectItemCommand => new AsyncCommand<SimpleSelectableItemViewModel>(OnSelectItemAsync);

        protected virtual async Task OnSelectItemAsync(SimpleSelectableItemViewModel arg)
        {
            // The selection marks are updated before the message is sent and the page closes.
            ResetItemListsSelection((CattleRace)arg.IndexValue);

            await _messageHub.SendAsync(new SelectedRaceMessage(arg.MainText, arg.IndexValue));
            await _navigator.GoBackAsync();
        }

        protected virtual void ResetItemListsSelection(CattleRace selectedCattleRaceId)
        {
            // Items match by IndexValue, so a race shown in both lists is marked in each, and
            // every other item is unmarked.
            foreach (var item in AllItemList)
                item.IsSelected = item.IndexValue == (int)selectedCattleRaceId;
            foreach (var item in LastUsedItemList)
                item.IsSelected = item.IndexValue == (int)selectedCattleRaceId;
        }

        public virtual async Task InitializeAsync(params RaceSelectionNavParam[] param)
        {
            // Only the first parameter is used; an empty array throws IndexOutOfRangeException.
            var navParam = param[0];
            // These setters replace the collections outright and raise no change notification
            // themselves.
            LastUsedItemList = new ObservableCollection<SimpleSelectableItemViewModel>(navParam.LastUsedItemList);
            // The recent-items section is flagged unavailable when that list is empty.
            IsLastUsedItemAvailable = LastUsedItemList.Any();
            AllItemList = new ObservableCollection<SimpleSelectableItemViewModel>(navParam.AllItemList);
            await Task.CompletedTask;
        }
    }
}
