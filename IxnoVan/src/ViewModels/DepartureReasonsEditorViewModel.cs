/*
 * Lets the user change the exit reason of each animal in a set handed over by navigation, then
 * sends the edited set back as a message. InitializeAsync copies the passed items into
 * MultiItemsSelected and points CurrentItem at the first one. EditCommand opens a single-choice
 * picker listing every ExitReason value. A picked reason is written onto the item whose MainText
 * matches the edited item's ear tag. ConfirmCommand publishes each item's ear tag and exit reason
 * through the message hub and then navigates back.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using IxnoVan.Utilities;

namespace IxnoVan.ViewModels
{
    public class DepartureReasonsEditorViewModel : ViewModelAbs, IDepartureReasonsEditorViewModel, IInitializableAsync<DepartureReasonsEditorNavParam>
    {
        private readonly INavigationExt _navigator;
        private readonly IMessageHub _messageHub;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private LeavingNotificationSelectionItemViewModel _currentItem;
        private AsyncCommand<LeavingNotificationSelectionItemViewModel> _editCommand;
        private AsyncCommand _confirmCommand;
        /// <summary>
        /// This is the editor's working list: InitializeAsync refills it, and SetCurrentItem and
        /// OnConfirmAsync read from it.
        /// </summary>
        public virtual ObservableCollection<LeavingNotificationSelectionItemViewModel> MultiItemsSelected { get; } = 
            new ObservableCollection<LeavingNotificationSelectionItemViewModel>();
        
        public DepartureReasonsEditorViewModel(INavigationExt navigator,
            IMessageHub messageHub, ISinglePickerNavigationHandler singlePickerNavigationHandler)
        {
            _navigator = navigator;
            _messageHub = messageHub;
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
        }
        public virtual LeavingNotificationSelectionItemViewModel CurrentItem
        {
            get => _currentItem;
            set => Set(ref _currentItem, value);
        }

        public virtual ICommand EditCommand => _editCommand ?? 
            (_editCommand = new AsyncCommand<LeavingNotificationSelectionItemViewModel>(OnEditAsync, _ => CanEdit()));
        public virtual ICommand ConfirmCommand => _confirmCommand ?? 
            (_confirmCommand = new AsyncCommand(OnConfirmAsync, CanConfirm));

        protected virtual bool CanConfirm()
        {
            return true;
        }

        protected virtual async Task OnConfirmAsync()
        {
            // EditedItems is a deferred LINQ projection, so ear tags and reasons are read from
            // MultiItemsSelected when a receiver enumerates it, not when the message is built.
            await _messageHub.SendAsync(new DepartureReasonsEditedMessage()
            {
                EditedItems = MultiItemsSelected.Select(item => new DepartureReasonEditedItemMessage()
                {
                    EarTagNumber = item.MainText,
                    ExitReason = item.ExitReason
                })
            });
            // Navigation back happens only after SendAsync has completed.
            await _navigator.GoBackAsync();
        }

        protected virtual bool CanEdit()
        {
            return true;
        }

        protected virtual async Task OnEditAsync(LeavingNotificationSelectionItemViewModel selectable)
        {
            // Passing the item's current reason preselects it in the picker; a null reason leaves
            // every entry unselected.
            var selectableExitReason = GetSelectableExitReasonsViewModels(selectable.ExitReason);

            var selected = await
                _singlePickerNavigationHandler
                    .LetUserPickSingleAsync(selectableExitReason, Localized.lblSlaughterExitReason);

            // A null result, or an entry returned without IsSelected, leaves the item unchanged.
            if (selected != null && selected.IsSelected)
            {
                SetCurrentItem(selected, selectable.MainText);
            }
        }

        /// <summary>
        /// Finds the target by ear tag with a case-insensitive comparison. With several matches
        /// only the first is updated, and an unknown tag is ignored.
        /// </summary>
        protected virtual void SetCurrentItem(SimpleSelectableItemViewModel selectedExitReason, string earTagNumber)
        {
            var items = MultiItemsSelected.FirstOrDefault(item =>
                string.Equals(item.MainText, earTagNumber, StringComparison.InvariantCultureIgnoreCase));

            if (items == null)
            {
                return;
            }

            // IndexValue holds the enum value cast to int in GetSelectableExitReasonsViewModels,
            // so casting back restores the reason; for example, IndexValue 3 becomes the
            // ExitReason whose value is 3.
            items.ExitReason = (Domain.Enums.ExitReason)selectedExitReason.IndexValue;
            items.DetailText = LocalizationUtil.GetExitReasonText((Domain.Enums.ExitReason)selectedExitReason.IndexValue);
                
            CurrentItem = items;
        }
        
        /// <summary>
        /// Builds one picker entry with localized text per ExitReason value, in the order
        /// Enum.GetValues returns them. ToList fixes the entries, so the picker receives one stable
        /// set.
        /// </summary>
        protected virtual System.Collections.Generic.IEnumerable<SimpleSelectableItemViewModel> GetSelectableExitReasonsViewModels(Domain.Enums.ExitReason? exitReason)
        {
            return ((Domain.Enums.ExitReason[])Enum.GetValues(typeof(Domain.Enums.ExitReason)))
                .Select(reason =>
                {
                    return new SimpleSelectableItemViewModel()
                    {
                        MainText = LocalizationUtil.GetExitReasonText(reason),
                        IndexValue = (int)reason,
                        IsSelected = reason == exitReason
                    };
                }).ToList();
        }

        public virtual async Task InitializeAsync(params DepartureReasonsEditorNavParam[] param)
        {
            // Only the first parameter is used, and calling with no parameters throws
            // IndexOutOfRangeException.
            ObservableCollection<LeavingNotificationSelectionItemViewModel> multiple = param[0].MultiItemsSelected;

            // Because the list is cleared first, a second initialization replaces the items rather
            // than appending to them.
            MultiItemsSelected.Clear();
            
            foreach (LeavingNotificationSelectionItemViewModel leavingNotificationSelectedItem in multiple)
            {
                MultiItemsSelected.Add(leavingNotificationSelectedItem);
            }

            // With an empty input, CurrentItem becomes null.
            CurrentItem = MultiItemsSelected.FirstOrDefault();
            
            await Task.CompletedTask;
        }
    }
}
