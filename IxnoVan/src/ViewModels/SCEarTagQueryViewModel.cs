/*
 * Drives the ear-tag query screen on top of EarTagQueryViewModel, adding a membership logo, a
 * detail command and its own status, history and overview navigation. Lookups go through the two
 * injected handlers, which alert on failure and return null, so each navigation step checks for
 * null and stops there. The constructor subscribes to three message-hub events and hooks its own
 * PropertyChanged; Dispose removes the subscriptions once. InitializeAsync loads the membership
 * images and then notifies the logo binding. The breeding-organization and animal-list messages
 * repeat those same two steps.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using VALMELIN;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.ViewModels;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Navigation;
using IxnoVan.Utilities;

namespace IxnoVan.ViewModels
{
    public class SCEarTagQueryViewModel : EarTagQueryViewModel, IInitializableAsync
    {
        private readonly INavigationExt _navigator;
        private readonly IMembershipImages _membershipImages;
        private readonly IMessageHub _messageHub;
        private readonly IGetCattleStatusHandler _getCattleStatusHandler;
        private readonly IEarTagQueryGetAnimalDetailHandler _earTagQueryGetAnimalDetailHandler;
        /// <summary>
        /// Created lazily by DetailCommand, so it stays null until DetailCommand is first read.
        /// </summary>
        private AsyncCommand _detailCommand;
        /// <summary>
        /// Set by the first Dispose call so later calls return without unsubscribing again.
        /// </summary>
        private bool _dispose;

        public SCEarTagQueryViewModel(INavigationExt navigator,
                                      ITVDBarcode barCodeReader,
                                      IAnimalStatusManager animalStatusManager,
                                      IDialog dialog,
                                      IMembershipImages membershipImages,
                                      IMessageHub messageHub,
                                      IOpenAuthValidationUiHelper openAuthValidationUiHelper,
                                      IGetCattleStatusHandler getCattleStatusHandler,
                                      IEarTagQueryGetAnimalDetailHandler earTagQueryGetAnimalDetailHandler) : base(navigator, barCodeReader, animalStatusManager, dialog, messageHub, openAuthValidationUiHelper)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _membershipImages = membershipImages ?? throw new ArgumentNullException(nameof(membershipImages));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _getCattleStatusHandler = getCattleStatusHandler ?? throw new ArgumentNullException(nameof(getCattleStatusHandler));
            _earTagQueryGetAnimalDetailHandler = earTagQueryGetAnimalDetailHandler ?? throw new ArgumentNullException(nameof(earTagQueryGetAnimalDetailHandler));

            // Listening to its own property changes keeps DetailCommand's enabled state in step
            // with IsValidEarTagNumber.
            PropertyChanged += OnPropertyChanged;
            _messageHub.Subscribe<BreedingOrganizationChanged>(OnBreedingOrganizationChangedAsync);
            _messageHub.Subscribe<InternetConnectionChanged>(OnInternetConnectionChangedAsync);
            _messageHub.Subscribe<AnimalListValmelinNumberChanged>(OnAnimalListValmelinNumberChangedAsync);
        }

        /// <summary>
        /// Built on first read and reused afterwards; CanExecuteDetail makes it executable only
        /// while IsValidEarTagNumber is true.
        /// </summary>
        public virtual ICommand DetailCommand => _detailCommand ?? (_detailCommand = new AsyncCommand(OnDetailAsync, CanExecuteDetail));

        public virtual string MembershipLogoImageName => _membershipImages.LogoImageName;

        public virtual async Task InitializeAsync()
        {
            await _membershipImages.InitializeAsync();
            // Raised after the await so the view rereads the logo name only once the images are
            // loaded.
            base.RaisePropertyChanged(nameof(MembershipLogoImageName));
        }

        public virtual void Dispose()
        {
            if (_dispose) return;
            _dispose = true;
            _messageHub.Unsubscribe<BreedingOrganizationChanged>(this);
            _messageHub.Unsubscribe<InternetConnectionChanged>(this);
            _messageHub.Unsubscribe<AnimalListValmelinNumberChanged>(this);
        }

        protected override async Task OnAnimalStatusButtonTapAsync(object obj)
        {
            // The handler has already shown any error and returns null in that case, so a null
            // result ends the tap without navigating.
            var cattleStateData = await _getCattleStatusHandler.GetCattleStatusDataAsync(EarTagQueryNumber);
            if (cattleStateData != null)
                await _navigator.GoToAsync<CattleStatusData>("Page-AnimalStatus", cattleStateData);
        }

        /// <summary>
        /// IxnoVan's history page takes the ear tag with its foreign flag, as the animal detail
        /// opens it; the detail lookup tells whether the animal is foreign.
        /// </summary>
        protected override async Task OpenAnimalHistoryPage(object obj)
        {
            // IsAnimalForeignAsync is awaited inside the argument list, so it runs only after the
            // detail lookup succeeds.
            if (await _earTagQueryGetAnimalDetailHandler.GetAnimalDetailAsync(EarTagQueryNumber) != null)
                await _navigator.GoToAsync("Page-AnimalHistory", new AnimalDetailHistoryNavParam(EarTagQueryNumber, await _earTagQueryGetAnimalDetailHandler.IsAnimalForeignAsync()));
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The null-conditional skips the notification when the command does not exist yet; it
            // is then built on first read and picks up the current state.
            if (args.PropertyName == nameof(IsValidEarTagNumber))
                _detailCommand?.RaiseCanExecuteChanged();
        }

        protected virtual async Task OnBreedingOrganizationChangedAsync(BreedingOrganizationChanged arg)
        {
            // A null message is ignored and the logo is left unchanged.
            if (arg == null)
                return;
            await _membershipImages.InitializeAsync();
            RaisePropertyChanged(nameof(MembershipLogoImageName));
        }

        protected virtual async Task OnInternetConnectionChangedAsync(InternetConnectionChanged arg)
        {
            await Task.CompletedTask;
        }

        protected virtual async Task OnAnimalListValmelinNumberChangedAsync(AnimalListValmelinNumberChanged arg)
        {
            await _membershipImages.InitializeAsync();
            RaisePropertyChanged(nameof(MembershipLogoImageName));
        }

        protected virtual bool CanExecuteDetail(object arg) => IsValidEarTagNumber;

        protected virtual async Task OnDetailAsync(object arg)
        {
            // The lookups run in order: data and foreign flag are fetched only when the detail
            // came back, since the handler returns null after alerting.
            AnimalDetailData animalDetailData = await _earTagQueryGetAnimalDetailHandler.GetAnimalDetailAsync(EarTagQueryNumber);
            if (animalDetailData != null)
            {
                AnimalData animalData = await _earTagQueryGetAnimalDetailHandler.GetAnimalDataAsync();
                bool isAnimalForeign = await _earTagQueryGetAnimalDetailHandler.IsAnimalForeignAsync();
                // Data may still be null and the flag false if those later lookups failed; the
                // overview page receives them as they are.
                var tupleData = new Tuple<AnimalData, AnimalDetailData, bool>(animalData, animalDetailData, isAnimalForeign);
                await _navigator.NavigateTo<Tuple<AnimalData, AnimalDetailData, bool>>("Page-AnimalOverview", tupleData);
            }
        }
    }
}
