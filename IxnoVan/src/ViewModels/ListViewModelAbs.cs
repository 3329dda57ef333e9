/*
 * Generic base that holds one observable list for binding. Assigning a different collection
 * instance replaces it and raises a notification; assigning the same instance does nothing.
 */
using System.Collections.ObjectModel;
using VALMELIN.ViewModels;

namespace IxnoVan.ViewModels {
    public class ListViewModelAbs<TEntity> : ViewModelAbs {

        private ObservableCollection<TEntity> _entityListItemViewModelList = new ObservableCollection<TEntity>();

        public virtual ObservableCollection<TEntity> EntityListItemViewModelList {
            get => _entityListItemViewModelList;
            set {
                if (value == _entityListItemViewModelList) {
                    return;
                }

                _entityListItemViewModelList = value;
                RaisePropertyChanged(nameof(EntityListItemViewModelList));
            }
        }

    }
}
