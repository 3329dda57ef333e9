/*
 * Runs the foreign-animal mating registration view model for an own animal. It wraps the
 * own-animal handlers in the adapter types the base class expects. It also keeps an inbreeding
 * info model that is refreshed on every bull selection. A selection first clears the info, then
 * lets the base pick a bull, and, if that gives an ear tag, asks the manager for the hereditary
 * defect and inbreeding degree colors of this animal with that bull. Any failure of that request
 * leaves the info at its initial state.
 */
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Managers;
using VALMELIN;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// View model for registering a mating of an own animal: the foreign-animal screen's view model
    /// run by the own-animal handlers, with the inbreeding info of the chosen bull.
    /// </summary>
    public class ZoMatingRegistrationViewModel : ForeignAnimalMatingRegistrationViewModel, IZoMatingRegistrationViewModel, IInitialZoMatingRegistry
    {
        private readonly IRequestInbreedingDegreeInfoManager _requestInbreedingDegreeInfoManager;

        /// <summary>
        /// The bull selection handler is wrapped in ForeignAnimalMatingBullSelectionHandler and the
        /// other two in the nested adapters below; the inbreeding manager is stored as given.
        /// </summary>
        public ZoMatingRegistrationViewModel(
            INamedNavigation navigator,
            IDialog dialog,
            IMessageHub messageHub,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper,
            IZoAnimalMatingInitializationHandler animalMatingInitialization,
            IZoAnimalMatingBullSelectionHandler bullSelection,
            IZoAnimalMatingRegistrationHandler animalMatingRegistration,
            IRequestInbreedingDegreeInfoManager requestInbreedingDegreeInfoManager)
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper, new Initialization(animalMatingInitialization),
                new ForeignAnimalMatingBullSelectionHandler(bullSelection), new Registration(animalMatingRegistration))
        {
            _requestInbreedingDegreeInfoManager = requestInbreedingDegreeInfoManager;
        }

        /// <summary>
        /// One instance for the view model's life; bindings keep the same object, and only
        /// SetInitialInfo and SetInfo change its contents.
        /// </summary>
        public virtual InbreedingInfoModel InbreedingInfo { get; } = new InbreedingInfoModel();

        protected override async Task OnSelectBullAsync(object arg)
        {
            // Reset before the base selection, so a cancelled pick or a failed request does not
            // show the previous bull's colors.
            InbreedingInfo.SetInitialInfo();
            await base.OnSelectBullAsync(arg);
            // With no bull ear tag, no request is made and the info stays at its initial state.
            if (string.IsNullOrWhiteSpace(BullEartagNumber))
                return;

            try
            {
                // The request pairs the chosen bull with this animal's ear tag.
                var info = await _requestInbreedingDegreeInfoManager.RequestInfoAsync(new InbreedingDegreeInfoRequestParam
                {
                    BullEarTagNumber = BullEartagNumber,
                    EarTagNumber = EarTagNumber
                });
                // Only the two colors are copied from the response.
                InbreedingInfo.SetInfo(new InbreedingDegreeInfo
                {
                    HereditaryDefectColor = info.HereditaryDefectColor,
                    InbreedingDegreeColor = info.InbreedingDegreeColor
                });
            }
            catch
            {
                // Any exception, a null response included, is swallowed and resets the info; no
                // dialog is shown.
                InbreedingInfo.SetInitialInfo();
            }
        }

        /// <summary>
        /// Forwards the base's initialization call unchanged to the own-animal handler.
        /// </summary>
        private class Initialization : IForeignAnimalMatingInitializationHandler
        {
            private readonly IZoAnimalMatingInitializationHandler _handler;

            public Initialization(IZoAnimalMatingInitializationHandler handler) => _handler = handler;

            public Task InitializeZoMatingRegistryAsync(IInitialZoMatingRegistry registry) => _handler.InitializeZoMatingRegistryAsync(registry);
        }

        /// <summary>
        /// Forwards the base's registration call unchanged to the own-animal handler.
        /// </summary>
        private class Registration : IForeignAnimalMatingRegistrationHandler
        {
            private readonly IZoAnimalMatingRegistrationHandler _handler;

            public Registration(IZoAnimalMatingRegistrationHandler handler) => _handler = handler;

            public Task RegisterZoMatingAsync(IZoMatingRegistry registry) => _handler.RegisterZoMatingAsync(registry);
        }
    }
}
