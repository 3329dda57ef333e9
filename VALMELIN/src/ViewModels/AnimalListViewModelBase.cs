/*
 * Holds the sort and reload logic shared by animal list screens, leaving data loading, the three
 * orderings and detail navigation to a subclass. The sort type is an int code (0 main number, 1
 * name, 2 birth date) kept in SelectedSortType, mirrored in three bool flags and persisted to
 * settings. SetSelectedSortType is the one place that syncs the flags, the settings and the
 * displayed EntityListItemViewModelList. InitializeAsync restores the saved sort and then loads
 * the list. Message-hub subscriptions made in the constructor reload the list when credentials
 * change or a notification is sent, and Dispose releases them.
 */
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN.AppSettings;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Services;
using VALMELIN.Utilities;

namespace VALMELIN.ViewModels
{
    public abstract class AnimalListViewModelBase<T> : ListViewModelBase<T>, IInitializableAsync, IActivatableAsync, IDisposable
    {
        /// <summary>
        /// These codes are persisted in settings and used as picker IndexValue. SortBy maps any
        /// code other than 0 or 1 to birth date, while SortAccordingToType returns null for codes
        /// outside 0 to 2.
        /// </summary>
        private const int BirthDateSortValue = 2;
        private const int NameSortValue = 1;
        private const int MainNumSortValue = 0;

        private readonly IAnimalListManager _animalListManager;
        private readonly INamedNavigation _navigator;
        private readonly IMessageHub _messageHub;
        private readonly IDialog _dialog;
        private readonly ISettings _settings;
        private VALMELINAsyncCommand _sortCommand;
        private bool _mainNumberSelected;
        private bool _birthDateSelected;
        private bool _nameSelected;
        private string _sortCaption;
        private VALMELINAsyncCommand<T> _itemSelectedCommand;
        private readonly VALMELINAsyncCommand _redownloadCommand;
        private bool _isRedownloading;
        /// <summary>
        /// Set by the first Dispose call, so later calls do nothing.
        /// </summary>
        private bool _dispose;

        protected abstract ObservableCollection<T> SortByBirthday();

        protected abstract ObservableCollection<T> SortByName();

        protected abstract ObservableCollection<T> SortByMainNumber();

        protected abstract Task InitializeAnimalListAsync(bool redownload = false);

        protected abstract Task GotoAnimalDetail(T obj);

        /// <summary>
        /// Created on first read and reused afterwards; selecting a row runs the subclass's
        /// GotoAnimalDetail.
        /// </summary>
        public virtual AsyncCommand<T> ItemSelectedCommand => _itemSelectedCommand ?? (_itemSelectedCommand = new VALMELINAsyncCommand<T>(GotoAnimalDetail, _dialog));

        public virtual ICommand RedownloadCommand => _redownloadCommand;

        public virtual bool IsRedownloading
        { 
            get => _isRedownloading; 
            set
            {
                if (value == _isRedownloading) return;
                _isRedownloading = value;
                RaisePropertyChanged();
            } 
        }

        /// <summary>
        /// Created on first read and always executable; it opens the sort picker.
        /// </summary>
        public virtual ICommand SortCommand => _sortCommand ??
            (_sortCommand = new VALMELINAsyncCommand(OnSortingAsync, o => true, _dialog));

        public virtual bool MainNumberSelected
        {
            get => _mainNumberSelected;
            set
            {
                // Returning early on an unchanged value means choosing the sort already in use
                // does not re-sort. Any change, even to false, selects main-number sorting,
                // because SetSelectedSortType recomputes the flag from SelectedSortType.
                if (value == _mainNumberSelected) return;
                _mainNumberSelected = value;
                SelectedSortType = MainNumSortValue;
                SetSelectedSortType();
                RaisePropertyChanged();
            }
        }

        public virtual bool BirthDateSelected
        {
            get => _birthDateSelected;
            set
            {
                if (value == _birthDateSelected) return;
                _birthDateSelected = value;
                // Same pattern as MainNumberSelected, with code 2.
                SelectedSortType = BirthDateSortValue;
                SetSelectedSortType();
                RaisePropertyChanged();
            }
        }

        public virtual bool NameSelected
        {
            get => _nameSelected;
            set
            {
                if (value == _nameSelected) return;
                _nameSelected = value;
                // Same pattern as MainNumberSelected, with code 1.
                SelectedSortType = NameSortValue;
                SetSelectedSortType();
                RaisePropertyChanged();
            }
        }

        public virtual string SortCaption
        {
            get
            {
                // Falls back to the caption for code 0 when the value is unset, empty or
                // whitespace, and stores that fallback.
                if(string.IsNullOrEmpty(_sortCaption) || string.IsNullOrWhiteSpace(_sortCaption))
                {
                    _sortCaption = Localized.AnimalListSortType0;
                }

                return _sortCaption;
            }
            set
            {
                if (_sortCaption == value) return;
                _sortCaption = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// A plain auto property: changing it alone neither re-sorts nor persists, so
        /// SetSelectedSortType must follow.
        /// </summary>
        public virtual int SelectedSortType { get; set; }

        public virtual ISingleSelectionPicker SingleSelector { get; }

        protected AnimalListViewModelBase(ICollectionSorter sorter, ISettings settings, IDialog valmelinDialog,
            INamedNavigation namedNavigator, IUserInfoManager userInfoManager, IDetailFormatter detailFormatter,
            IMessageHub messageHub, IAnimalListManager animalListManager, IOpenAuthValidationUiHelper openAuthValidationUiHelper)
            : base(namedNavigator, valmelinDialog, messageHub, openAuthValidationUiHelper)
        {
            _animalListManager = animalListManager ?? throw new ArgumentNullException(nameof(animalListManager));
            _navigator = namedNavigator ?? throw new ArgumentNullException(nameof(namedNavigator));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _dialog = valmelinDialog ?? throw new ArgumentNullException(nameof(valmelinDialog));
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));

            // These subscriptions stay active until Dispose, and both handlers force a redownload.
            _messageHub.Subscribe<VALMELINCredentialsChanged>(OnVALMELINCredentialsChangedAsync);
            _messageHub.Subscribe<VALMELINNotificationSent>(OnVALMELINNotificationSentAsync);

            _redownloadCommand = new VALMELINAsyncCommand(ExecuteRedownloadCommandAsync, CanExecuteRedownloadCommand, valmelinDialog);
            SingleSelector = SingleSelectionPickerFactory.CreateSingleSelectionPicker(_navigator);
        }

        public virtual async Task InitializeAsync()
        {
            // SortBy goes through the flag setters, which store the code in SelectedSortType and
            // settings and sort the still-empty list. For example, a stored 5 falls to the default
            // branch, which selects birth date and writes 2 back.
            SortBy(_settings.AnimalListSortType);
            // Reads the setting again after SortBy has written its normalized code.
            SelectedSortType = _settings.AnimalListSortType;
            SetSelectedSortType();
            // Loading comes last, and its own call to SetSelectedSortType sorts the downloaded
            // rows.
            await InitializeAnimalListAsync();
        }

        public virtual async Task ActivateAsync()
        {
            // Only warns that the cached list is too old; it does not reload.
            if (await _animalListManager.CheckAnimalListIfStaleAsync())
            {
                await _dialog.ShowAlertDialogAsync(Localized.msgCacheTooOldMessage, Localized.msgCacheTooOldTitle);
            }
        }

        public virtual void Dispose()
        {
            if (_dispose) return;
            _dispose = true;

            _messageHub.Unsubscribe<VALMELINCredentialsChanged>(this);
            _messageHub.Unsubscribe<VALMELINNotificationSent>(this);
        }

        protected virtual bool CanExecuteRedownloadCommand(object obj)
        {
            return true;
        }

        protected virtual async Task ExecuteRedownloadCommandAsync(object obj)
        {
            // Forces a download and clears IsRedownloading once the reload has finished.
            await InitializeAnimalListAsync(true);
            IsRedownloading = false;
        }

        /// <summary>
        /// If a flag is already true, its setter returns early and only the caption is set. For
        /// example, picking name while name is current leaves the list unchanged.
        /// </summary>
        protected virtual void SortBy(int sortValue)
        {
            switch (sortValue)
            {
                case MainNumSortValue:
                    MainNumberSelected = true;
                    SortCaption = Localized.AnimalListSortType0;
                    break;
                case NameSortValue:
                    NameSelected = true;
                    SortCaption = Localized.AnimalListSortType1;
                    break;
                default:
                    BirthDateSelected = true;
                    SortCaption = Localized.AnimalListSortType2;
                    break;
            }
        }

        /// <summary>
        /// Writes the backing fields directly, bypassing the setters, so all three flags follow one
        /// code without recursing into this method. Change notification for the flags is raised by
        /// hand afterwards.
        /// </summary>
        protected virtual void SetSelectedSortType()
        {
            _mainNumberSelected = SelectedSortType == MainNumSortValue;
            _nameSelected = SelectedSortType == NameSortValue;
            _birthDateSelected = SelectedSortType == BirthDateSortValue;
            _settings.AnimalListSortType = SelectedSortType;
            // Rebuilds the visible collection from the subclass's list in the chosen order.
            EntityListItemViewModelList = SortAccordingToType();

            RaisePropertyChanged("MainNumberSelected");
            RaisePropertyChanged("NameSelected");
            RaisePropertyChanged("BirthDateSelected");
        }

        protected virtual async Task OnVALMELINCredentialsChangedAsync(VALMELINCredentialsChanged valmelinCredentialsChanged)
        {
            // Reloads only when a new VALMELIN number is present; a null message or number leaves the
            // list unchanged.
            if (valmelinCredentialsChanged?.NewVALMELINNumber != null)
            {
                await InitializeAnimalListAsync(true);
            }
        }

        protected virtual async Task OnVALMELINNotificationSentAsync(VALMELINNotificationSent valmelinNotificationSent)
        {
            // A null message is ignored.
            if (valmelinNotificationSent == null) return;

            await InitializeAnimalListAsync(redownload: true);
        }

        protected virtual async Task OnSortingAsync(object arg)
        {
            // Each entry carries its code as IndexValue and the current flag, so the picker marks
            // the active order as selected.
            var simpleList = new List<SimpleSelectableItemViewModel>
            {
                new SimpleSelectableItemViewModel
                {
                    MainText = Localized.AnimalListSortType0,
                    IsSelected = _mainNumberSelected,
                    IndexValue = MainNumSortValue
                },
                new SimpleSelectableItemViewModel
                {
                    MainText = Localized.AnimalListSortType1,
                    IsSelected = _nameSelected,
                    IndexValue = NameSortValue
                },
                new SimpleSelectableItemViewModel
                {
                    MainText = Localized.AnimalListSortType2,
                    IsSelected = _birthDateSelected,
                    IndexValue = BirthDateSortValue
                },
            };

            var viewModel = await SingleSelector.LetUserPickSingleAsync(simpleList);

            // A null result means the picker returned without a choice, and the sort stays
            // unchanged.
            if (viewModel == null)
            {
                return;
            }
            SortBy(viewModel.IndexValue);
        }

        protected virtual ObservableCollection<T> SortAccordingToType()
        {
            // Stays null when SelectedSortType holds none of the three known codes.
            ObservableCollection<T> sortedData = null;
            if (SelectedSortType == MainNumSortValue)
            {
                sortedData = SortByMainNumber();
            }
            else if (SelectedSortType == NameSortValue)
            {
                sortedData = SortByName();
            }
            else if (SelectedSortType == BirthDateSortValue)
            {
                sortedData = SortByBirthday();
            }

            return sortedData;
        }
    }
}
