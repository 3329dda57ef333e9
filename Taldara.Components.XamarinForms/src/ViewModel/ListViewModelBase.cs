/*
 * Holds a list of item view models and the selected item, raising change notifications for each.
 * An overridable hook runs when a non-null item is selected.
 */
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.ViewModel
{
    public class ListViewModelBase<TEntityListItemVM> : ViewModelBase
    {
        private ObservableCollection<TEntityListItemVM> _entityListItemViewModelList;
        private TEntityListItemVM _selectedEntityListItem;

        public virtual ObservableCollection<TEntityListItemVM> EntityListItemViewModelList
        {
            get => _entityListItemViewModelList;
            set
            {
                // Notifies only when a different collection instance is assigned; changes inside
                // the same collection rely on the collection's own events.
                if (value != _entityListItemViewModelList)
                {
                    _entityListItemViewModelList = value;
                    RaisePropertyChanged(nameof(EntityListItemViewModelList));
                }
            }
        }

        public virtual TEntityListItemVM SelectedEntityListItem
        {
            get => _selectedEntityListItem;
            set
            {
                // There is no equality check, so assigning the same item again repeats the
                // notification and, if non-null, the hook.
                _selectedEntityListItem = value;
                RaisePropertyChanged(nameof(SelectedEntityListItem));

                // Trigger selected slot event only if the selected item is
                // not null.
                if (_selectedEntityListItem != null)
                    OnSelectedEntityListItem();
            }
        }

        /// <summary>
        /// Empty by default; it runs after the notification, so an override already sees the new
        /// selection.
        /// </summary>
        protected virtual void OnSelectedEntityListItem()
        {
        }
    }
}
