/*
 * Base for list screens built on ScViewModelBase. It holds the bound item collection and the
 * selected item, and it exposes the injected services to subclasses through protected properties.
 * Setting SelectedEntityListItem always raises a notification; for a non-null item it also calls
 * OnSelectedEntityListItem, the hook subclasses override to react to a selection. The
 * parameterless constructor leaves every service null, so the service properties are usable only
 * after the four-argument constructor.
 */
using System;
using System.Collections.ObjectModel;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN;

namespace IxnoVan.ViewModels {
    public class ListViewModelBase<TEntityListItemVM> : ScViewModelBase {
        // Services
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private readonly IMessageHub _messageHub;
        private readonly IOpenAuthValidationUiHelper _openAuthValidationUiHelper;

        // ViewModel properties
        private ObservableCollection<TEntityListItemVM> _entityListItemViewModelList = new ObservableCollection<TEntityListItemVM>();
        private TEntityListItemVM _selectedEntityListItem;

        public ListViewModelBase() {
        }

        public ListViewModelBase(INamedNavigation navigator, IDialog dialog, IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper) : base(navigator, dialog, messageHub, openAuthValidationUiHelper) {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _openAuthValidationUiHelper = openAuthValidationUiHelper ?? throw new ArgumentNullException(nameof(openAuthValidationUiHelper));
        }

        public virtual ObservableCollection<TEntityListItemVM> EntityListItemViewModelList {
            get => _entityListItemViewModelList;
            set {
                // A reference comparison, so only a different collection instance triggers a
                // notification. Changes to the items themselves are reported by the
                // ObservableCollection.
                if (value == _entityListItemViewModelList) {
                    return;
                }

                _entityListItemViewModelList = value;
                RaisePropertyChanged(nameof(EntityListItemViewModelList));
            }
        }

        public virtual TEntityListItemVM SelectedEntityListItem {
            get => _selectedEntityListItem;
            set {
                // There is no equality check, so selecting the same item again re-notifies and
                // runs the hook again. Setting null notifies but skips the hook.
                _selectedEntityListItem = value;
                RaisePropertyChanged(nameof(SelectedEntityListItem));

                if (_selectedEntityListItem == null) {
                    return;
                }

                OnSelectedEntityListItem();
            }
        }

        protected virtual IOpenAuthValidationUiHelper OpenAuthValidationUiHelper => _openAuthValidationUiHelper;

        protected virtual IMessageHub MessageHub => _messageHub;

        protected virtual IDialog Dialog => _dialog;

        protected virtual INamedNavigation Navigator => _navigator;


        /// <summary>
        /// Does nothing by default; subclasses override it to handle a non-null selection.
        /// </summary>
        protected virtual void OnSelectedEntityListItem() {}
    }
}
