/*
 * Lets the user filter a list of multi-selectable items by keyword and send the main texts of the
 * selected ones back through the message hub. InitializeAsync stores the items from the navigation
 * parameter both as the unfiltered original and as the displayed list. The search command rebuilds
 * the displayed list from the original each time it runs. The confirm command publishes the
 * selection and then navigates back.
 */
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.ItemViewModels;
using IxnoVan.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public class SearchMultiSelectionViewModel : ViewModelAbs, ISearchMultiSelectionViewModel, IInitializableAsync<NavParam<IEnumerable<ISearchMultiSelectableItemViewModel>>>
    {
        private readonly INavigationExt _navigation;
        private readonly IMessageHub _messageHub;
        private IEnumerable<ISearchMultiSelectableItemViewModel> _multiSelectableItems = new List<ISearchMultiSelectableItemViewModel>();
        private AsyncCommand _searchCommand;
        private AsyncCommand _confirmCommand;

        /// <summary>
        /// Set once to the construction time, and nothing in this class changes it later.
        /// </summary>
        public DateTime FilterExpiration { get; private set; } = DateTime.Now;

        private string _filterListKeyword = "";
        /// <summary>
        /// Holds the unfiltered items from initialization. Every search filters this list and never
        /// the displayed one, so both narrowing and widening the keyword work.
        /// </summary>
        private IEnumerable<ISearchMultiSelectableItemViewModel> _originalList = Enumerable.Empty<ISearchMultiSelectableItemViewModel>();

        public SearchMultiSelectionViewModel(INavigationExt navigation, IMessageHub messageHub)
        {
            _navigation = navigation;
            _messageHub = messageHub;
        }
        public virtual IEnumerable<ISearchMultiSelectableItemViewModel> MultiSelectableItems
        {
            get { return _multiSelectableItems; }
            set
            {
                Set(ref _multiSelectableItems, value); 
            }
        }

        /// <summary>
        /// Created on first access and then cached, so bindings always get the same command
        /// instance.
        /// </summary>
        public virtual System.Windows.Input.ICommand SearchCommand 
            => _searchCommand ?? (_searchCommand = new AsyncCommand(OnSearchAsync, CanSearch));

        public virtual bool CanSearch()
        {
            return true;
        }
        public bool IsFiltering { get; private set; }

        public virtual string FilterListKeyword
        {
            get { return _filterListKeyword; }
            set
            {
                Set(ref _filterListKeyword, value);
            }
        }


        public virtual async Task OnSearchAsync()
        {
            // Any exception thrown while filtering is discarded, and the displayed list keeps its
            // previous value.
            try
            {
                if (FilterListKeyword.IsValidString())
                {
                    // Case-insensitive substring match on MainText or DetailText; the keyword "ow"
                    // matches the main text "Cow" because both sides are lowered. ToList fixes the
                    // result at the time of the search.
                    MultiSelectableItems = _originalList.Where(x => x.MainText.ToLower().Contains(FilterListKeyword.ToLower())
                                                        || x.DetailText.ToLower().Contains(FilterListKeyword.ToLower())).ToList();
                }
                else
                {
                    // When IsValidString is false, the full original list is shown again.
                    MultiSelectableItems = _originalList;
                }
            }
            catch (Exception)
            {
            }

            await Task.CompletedTask;
        }

        public virtual ICommand ConfirmCommand
             => _confirmCommand ?? (_confirmCommand = new AsyncCommand(OnConfirmAsync, CanConfirm));

        public virtual bool CanConfirm(object arg)
        {
            return true;
        }

        public virtual async Task OnConfirmAsync(object arg)
        {
            // A null list, or one with no selected item, sends no message, but navigation back
            // happens in every case.
            if(MultiSelectableItems?.Any(x => x.IsSelected) == true)
            {
                await _messageHub.SendAsync(CattleLabelRegistrationSearchMultiSelectableItemsMessage
                                                    .CreateSearchMultiSelectableItemsMessage(
                                                        MultiSelectableItems.Where(x => x.IsSelected)
                                                        .Select(x => x.MainText)));
            }
            await _navigation.GoBackAsync();
        }

        public virtual async Task InitializeAsync(params NavParam<IEnumerable<ISearchMultiSelectableItemViewModel>>[] param)
        {
            // A null parameter array leaves both lists unchanged.
            if (param == null)
            {
                return;
            }

            // Both fields point at the same sequence, and a null Value becomes an empty sequence
            // so that later searches still work.
            MultiSelectableItems =  _originalList = param[0].Value ?? Enumerable.Empty<ISearchMultiSelectableItemViewModel>() ;


            await Task.CompletedTask;
        }
    }
}
