/*
 * Backs the user profile page. On InitializeAsync and on each AnimalListValmelinNumberChanged
 * message, it has the load handler reload and then takes the handler's model and membership list.
 * SaveCommand passes the current model to the save handler. IsBusy and BusyPageMessage are set
 * around each load and save. Dispose removes the message hub subscription made in the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.Exceptions;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using IxnoVan.Common;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;
using IxnoVan.Models;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
	/// <summary>
	/// Reloads the profile on start and whenever the animal list VALMELIN number changes, and enables
	/// saving only while the mobile number is valid.
	/// </summary>
	public class UserProfileViewModel : ViewModelAbs, IUserProfileViewModel, IDisposable, IInitializableAsync
	{
        private readonly IMessageHub _messageHub;
		private readonly ILoadUserProfileHandler _loadUserProfileHandler;
        private readonly IUserProfileSaveHandler _userProfileSaveHandler;

        private IUserProfileModel _userProfileModel;
        private ObservableCollection<IUserProfileOrganizationItemViewModel> _membershipInfoCollection = new ObservableCollection<IUserProfileOrganizationItemViewModel>();
        private string _busyPageMessage;
        private AsyncCommand _saveCommand;
        /// <summary>
        /// This stays true until the first Dispose call, so the subscription is removed once. The
        /// first Dispose passes true and then stores false; a second call passes false and does
        /// nothing.
        /// </summary>
        private bool _isDisposing = true;

        public UserProfileViewModel(IMessageHub messageHub, ILoadUserProfileHandler loadUserProfileHandler, IUserProfileSaveHandler userProfileSaveHandler,
            Func<IUserProfileModel> userProfileModelFactory)
        {
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _loadUserProfileHandler = loadUserProfileHandler ?? throw new ArgumentNullException(nameof(loadUserProfileHandler));
			_userProfileSaveHandler = userProfileSaveHandler ?? throw new ArgumentNullException(nameof(userProfileSaveHandler));

            // The subscription lasts for the life of the view model until Dispose removes it.
            _messageHub.Subscribe<AnimalListValmelinNumberChanged>(OnAnimalListValmelinNumberChanged);

            // This gives CanSave a model to read before the first load replaces it.
            _userProfileModel = userProfileModelFactory();
        }

        public virtual IUserProfileModel UserProfileModel
        {
            get { return _userProfileModel; }
            set { Set(ref _userProfileModel, value); }
        }

        public virtual ObservableCollection<IUserProfileOrganizationItemViewModel> MembershipInfoCollection
        {
            get { return _membershipInfoCollection; }
            set
            {
                Set(ref _membershipInfoCollection, value);
                // LoadDataAsync sets this collection after the new model, so here the save command
                // re-reads CanSave against the new model.
                _saveCommand?.RaiseCanExecuteChanged();
			}
		}

        public virtual string BusyPageMessage
        {
            get => _busyPageMessage;
            set => Set(ref _busyPageMessage, value);
        }

        /// <summary>
        /// The command is created on first read. Until then _saveCommand is null, and the
        /// RaiseCanExecuteChanged calls elsewhere do nothing.
        /// </summary>
        public virtual ICommand SaveCommand => _saveCommand ?? (_saveCommand = 
            new AsyncCommand(OnSaveAsync, CanSave));

        public void Dispose()
        {
            Dispose(_isDisposing);
            GC.SuppressFinalize(this);
            _isDisposing = false;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _messageHub.Unsubscribe<AnimalListValmelinNumberChanged>(this);
            }
        }

        protected virtual bool CanSave(object arg)
        {
            // Only the mobile number's validity decides; the IPS Suisse switches do not.
            return UserProfileModel.IsMobileNumberValid;
        }

        protected virtual async Task OnSaveAsync(object arg)
        {
            IsBusy = true;
            BusyPageMessage = Localized.msgSavingMobileNumber;

            // The save handler shows its own alerts for failed steps, so IsBusy is reset after it
            // returns.
            await _userProfileSaveHandler.SaveUserProfileAsync(UserProfileModel);

            IsBusy = false;
        }

        public virtual async Task OnAnimalListValmelinNumberChanged(AnimalListValmelinNumberChanged arg)
        {
            // A null message is rejected before any busy state is set.
            if (arg == null) throw new ArgumentNullException(nameof(arg));

            IsBusy = true;
            BusyPageMessage = Localized.msgInitUserProfile;
            await LoadDataAsync();
            IsBusy = false;
        }

        public virtual async Task InitializeAsync()
        {
            IsBusy = true;
            BusyPageMessage = Localized.msgInitUserProfile;
            await LoadDataAsync();
            IsBusy = false;
        }

        protected virtual async Task LoadDataAsync()
        {
            // The handler's properties are read only after this task completes.
            await _loadUserProfileHandler.LoadAllDataAsync();
            UserProfileModel = _loadUserProfileHandler.UserProfileModel;
            // Each load, at start or after a VALMELIN change, brings a new model, so the handler is
            // attached to every one and number edits keep refreshing the save command.
            UserProfileModel.OnMobileNumberValidityChanged += (sender, args) =>
            {
                _saveCommand?.RaiseCanExecuteChanged();
			};
            // The handler's enumerable is copied into a new collection owned by this view model.
            MembershipInfoCollection = new ObservableCollection<IUserProfileOrganizationItemViewModel>(_loadUserProfileHandler.MembershipInfoCollection);
        }
	}
}
