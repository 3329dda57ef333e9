/*
 * Turns the animal list fetched through IAnimalListManager into AnimalListItemViewModel rows. It
 * also supplies the three concrete sort orders and the detail navigation that
 * AnimalListViewModelBase calls. Loading fills _listItemViewModelList, and SetSelectedSortType in
 * the base then calls back into one of the sort methods, which read that list. As a result, a
 * successful load is followed by a re-sort in the current order. Picking a row navigates to the
 * detail page with that row's entity.
 */
using VALMELIN.Utilities;
using VALMELIN.Localizations;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Extensions;
using VALMELIN.Services;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AppSettings;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.Domain;
using System.Collections.ObjectModel;
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN.Navigation;

namespace VALMELIN.ViewModels
{
    public class AnimalListViewModel : AnimalListViewModelBase<AnimalListItemViewModel>
    {
        /// <summary>
        /// Starts empty so that the base's first sort, which InitializeAsync triggers before any
        /// data arrives, works on an empty list rather than on null.
        /// </summary>
        private List<AnimalListItemViewModel> _listItemViewModelList = new List<AnimalListItemViewModel>();
        private readonly ICollectionSorter _sorter;
        private readonly IAnimalListManager _animalListManager;
        private readonly INamedNavigation _navigator;
        private readonly IDetailFormatter _detailFormatter;
        private readonly IDialog _dialog;

        public AnimalListViewModel(ICollectionSorter sorter, ISettings settings, IDialog valmelinDialog,
            INamedNavigation namedNavigator, IUserInfoManager userInfoManager, IDetailFormatter detailFormatter,
            IMessageHub messageHub, IAnimalListManager animalListManager, IOpenAuthValidationUiHelper openAuthValidationUiHelper) : base(sorter, settings,
            valmelinDialog, namedNavigator, userInfoManager, detailFormatter, messageHub, animalListManager, openAuthValidationUiHelper)
        {
            // Kept here separately because the base class keeps its own copies in private fields.
            _animalListManager = animalListManager ?? throw new ArgumentNullException(nameof(animalListManager));
            _navigator = namedNavigator ?? throw new ArgumentNullException(nameof(namedNavigator));
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
            _dialog = valmelinDialog ?? throw new ArgumentNullException(nameof(valmelinDialog));
            _sorter = sorter ?? throw new ArgumentNullException(nameof(sorter));
        }

        protected override async Task InitializeAnimalListAsync(bool redownload = false)
        {
            try
            {
                // Hides any wait dialog still open before showing the loading one; this path also
                // runs for redownloads triggered by hub messages.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblAnimalListLoadingData);
                var animals =
                    await OnAccessingWebserviceAsync(() => _animalListManager.GetAnimalListAsync(redownload: redownload));
                // A new list replaces the old one, so a redownload does not duplicate rows.
                // Because the assignment comes after the await, a failed fetch leaves the previous
                // rows in place.
                _listItemViewModelList = new List<AnimalListItemViewModel>();
                foreach (var animal in animals)
                {
                    var viewModel = new AnimalListItemViewModel(_navigator, _dialog, _detailFormatter);
                    viewModel.SetEntity(animal);
                    _listItemViewModelList.Add(viewModel);
                }
                // Re-sorts the new rows in the current order and publishes them as
                // EntityListItemViewModelList.
                SetSelectedSortType();
                _dialog.HideWaitDialog();
            }
            catch (DomainException ex)
            {
                // Only DomainException is handled here, with its message and short description
                // shown in an alert; other exceptions reach the caller.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
        }

        protected override async Task GotoAnimalDetail(AnimalListItemViewModel obj)
        {
            // Passes the entity stored by SetEntity as the navigation parameter.
            await _navigator.GoToAsync(PageNames.AnimalDetail, obj.Entity);
        }

        /// <summary>
        /// OrderBy is stable, so animals with equal keys keep the order returned by the manager;
        /// each call builds a new collection.
        /// </summary>
        protected override ObservableCollection<AnimalListItemViewModel> SortByBirthday() =>
            new ObservableCollection<AnimalListItemViewModel>(_listItemViewModelList.OrderBy(animal => animal.BirthDate));

        protected override ObservableCollection<AnimalListItemViewModel> SortByName() =>
            new ObservableCollection<AnimalListItemViewModel>(_listItemViewModelList.OrderBy(animal => animal.Name));

        /// <summary>
        /// Main-number order uses the sorter's comparison rather than a key selector.
        /// </summary>
        protected override ObservableCollection<AnimalListItemViewModel> SortByMainNumber() =>
             _listItemViewModelList.GetSortedCollection(_sorter.MainNumberComparison);
    }
}
