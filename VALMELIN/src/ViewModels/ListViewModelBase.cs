/*
 * Generic base for list screens: it holds the items to display and the currently selected item,
 * and passes the injected navigation, dialog, message hub and token helper on to subclasses.
 * Setting a non-null selection calls OnSelectedEntityListItem, an empty virtual hook that a
 * subclass can override to react to the choice.
 */
using System;
using System.Collections.ObjectModel;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;

namespace VALMELIN.ViewModels
{
    public class ListViewModelBase<TEntityListItemVM> : ViewModelBase
    {
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private readonly IMessageHub _messageHub;
        private readonly IOpenAuthValidationUiHelper _openAuthValidationUiHelper;
        private ObservableCollection<TEntityListItemVM> _entityListItemViewModelList;
        private TEntityListItemVM _selectedEntityListItem;

        /// <summary>
        /// The parameterless constructor leaves all four dependencies null, and the protected
        /// accessors then return null.
        /// </summary>
        public ListViewModelBase()
        {
        }

        public ListViewModelBase(INamedNavigation navigator,
                                 IDialog dialog,
                                 IMessageHub messageHub,
                                 IOpenAuthValidationUiHelper openAuthValidationUiHelper) 
                                 : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog)); 
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub)); 
            _openAuthValidationUiHelper = openAuthValidationUiHelper ?? throw new ArgumentNullException(nameof(openAuthValidationUiHelper)); 
        }

        public virtual ObservableCollection<TEntityListItemVM> EntityListItemViewModelList
        {
            get => _entityListItemViewModelList;
            set
            {
                // The comparison is by reference, so changing items inside the same collection
                // raises nothing here, while assigning a new instance raises the change.
                if(value == _entityListItemViewModelList)
                {
                    return;
                }

                _entityListItemViewModelList = value;
                RaisePropertyChanged(nameof(EntityListItemViewModelList));
            }
        }

        public virtual TEntityListItemVM SelectedEntityListItem{
            get => _selectedEntityListItem;
            set {
                // Notification is raised on every set, even when the same item is assigned again.
                _selectedEntityListItem = value;
                RaisePropertyChanged(nameof(SelectedEntityListItem));
                // Clearing the selection to null still notifies but skips the hook. For a
                // value-type TEntityListItemVM this comparison is always false, so the hook always
                // runs.
                if (_selectedEntityListItem == null)
                {
                    return;
                }
                 
                OnSelectedEntityListItem();
            }
        }

        /// <summary>
        /// Subclasses reach the injected dependencies through these overridable accessors, since
        /// the fields are private.
        /// </summary>
        protected virtual IOpenAuthValidationUiHelper OpenAuthValidationUiHelper => _openAuthValidationUiHelper;
        protected virtual IMessageHub MessageHub => _messageHub;
        protected virtual IDialog Dialog => _dialog;
        protected virtual INamedNavigation Navigator => _navigator;

        protected virtual void OnSelectedEntityListItem()
        {
        }
    }
}
