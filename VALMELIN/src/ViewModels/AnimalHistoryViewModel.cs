/*
 * Loads and shows the stay history of one animal, identified by ear tag. InitializeAsync stores
 * the ear tag and a context string, then calls LoadHistoryListAsync. That method fetches the stays
 * through IAnimalHistoryManager while a wait dialog is shown, and copies the manager's ear tag
 * number and history state into header properties. It then wraps each AnimalStayData in an
 * AnimalHistoryListItemViewModel that shares this view model's navigator, dialog and formatter.
 * Failures are shown in an alert dialog, not rethrown.
 */
using Taldara.Components;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Navigation;
using VALMELIN.Utilities;
using Xamarin.Essentials;

namespace VALMELIN.ViewModels
{
    public class AnimalHistoryViewModel : ListViewModelBase<AnimalHistoryListItemViewModel>, IInitializableAsync<string>
    {


        readonly IAnimalHistoryManager _animalHistoryManager;

        readonly IDialog _dialog;

        private readonly IDetailFormatter _detailFormatter;

        readonly INamedNavigation _navigator;

        string _earTagNumber;
        string _context;

        CattleHistoryState _cattleHistoryState;

        ObservableCollection<AnimalHistoryListItemViewModel> _listItemViewModelList;

        string _animalHistoryEarTagNumber;

        string _animalHistoryState;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="navigator">The page navigator.</param>
        /// <param name="dialog">Dialog object.</param>
        public AnimalHistoryViewModel(
                INamedNavigation navigator,
                IAnimalHistoryManager animalHistoryManager,
                IDialog dialog,
                Taldara.Components.ComponentMessaging.IMessageHub messageHub,
                IOpenAuthValidationUiHelper openAuthValidationUiHelper,
                IDetailFormatter detailFormatter)
            :
            base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            // The dialog, formatter and navigator are kept here as well as handed to the base,
            // because each list row is built with them.
            _animalHistoryManager = animalHistoryManager ?? throw new ArgumentNullException("animalHistoryManager");
            _dialog = dialog ?? throw new ArgumentNullException("dialog");
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException("detailFormatter");
            _navigator = navigator ?? throw new ArgumentNullException("navigator");
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        /// <param name="param">Param.</param>
        public async Task InitializeAsync(params string[] param)
        {
            // A null or empty parameter array leaves the view model empty, with no load.
            if (param == null || param.Length < 1)
            {
                return;
            }

            // A blank first parameter also skips loading. Otherwise the first element is the ear
            // tag and the second the context, and both go to GetCattleStayHistoryAsync.
            if (!string.IsNullOrWhiteSpace(param[0]))
            {
                _earTagNumber = param[0];
                _context = param[1];
                await LoadHistoryListAsync();
            }
        }

        /// <summary>
        /// This and the next two properties are plain backing-field wrappers, assigned in this
        /// class only by LoadHistoryListAsync.
        /// </summary>
        public string AnimalHistoryEarTagNumber
        {
            get { return _animalHistoryEarTagNumber; }
            set { _animalHistoryEarTagNumber = value; }
        }

        public string AnimalHistoryState
        {
            get { return _animalHistoryState; }
            set { _animalHistoryState = value; }
        }

        public CattleHistoryState CattleHistoryState
        {
            get { return _cattleHistoryState; }
            set { _cattleHistoryState = value; }
        }

        /// <summary>
        /// Loads the list of history.
        /// </summary>
        protected virtual async Task LoadHistoryListAsync()
        {
            try
            {
                // Any wait dialog still open is hidden before a new one is shown.
                _dialog.HideWaitDialog();

                _dialog.ShowWaitDialog(Localized.lblWait);

                // The fetch runs through the base class's OnAccessingWebserviceAsync wrapper, not
                // directly on the manager.
                var historyStayList = await OnAccessingWebserviceAsync(
                                () => _animalHistoryManager.GetCattleStayHistoryAsync(_earTagNumber, _context));

                _dialog.HideWaitDialog();

                // Header values are read from the manager only after the fetch has completed.
                AnimalHistoryEarTagNumber = _animalHistoryManager.AnimalHistoryEarTagNumber;

                // The same manager state is cast twice: once here for the translated label, and
                // once below for the raw enum value.
                AnimalHistoryState = LocalizationUtil.GetCattleHistoryTranslation((CattleHistoryState)_animalHistoryManager.AnimalHistoryState);

                CattleHistoryState = (CattleHistoryState)_animalHistoryManager.AnimalHistoryState;

                // Each load builds a fresh collection and replaces the whole list, so rows from an
                // earlier load are not kept.
                _listItemViewModelList = new ObservableCollection<AnimalHistoryListItemViewModel>();
                foreach (AnimalStayData item in historyStayList)
                {
                    AnimalHistoryListItemViewModel animalHistoryListItemViewModel = new AnimalHistoryListItemViewModel(_navigator, _dialog, _detailFormatter);
                    // Each row gets its entity before it is added, because its display properties
                    // read Entity.
                    animalHistoryListItemViewModel.SetEntity(item);
                    _listItemViewModelList.Add(animalHistoryListItemViewModel);
                }
                EntityListItemViewModelList = _listItemViewModelList;

                _dialog.HideWaitDialog();
            }
            catch (DomainException ex)
            {
                // A DomainException supplies its own message and short description for the alert.
                _dialog.HideWaitDialog();

                await _dialog.ShowAlertDialogAsync(
                    ex.Message,
                    ex.ShortDescription);
            }
            catch (Exception)
            {
                // Any other exception gets a generic localized error under the history title.
                _dialog.HideWaitDialog();

                await _dialog.ShowAlertDialogAsync(
                    Localizations.Localized.msgUnknownError,
                    Localizations.Localized.titleHistoryHead);
            }
        }
    }

}
