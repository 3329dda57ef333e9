namespace IxnoVan.ViewModels
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Domain.Interfaces;
    using Domain.Managers;
    using Taldara.Components.ComponentMessaging;
    using Taldara.Components.XamarinForms;
    using Taldara.Components.XamarinForms.Navigation;
    using Navigation;
    using Xamarin.Essentials.Interfaces;
    using VALMELIN;

    /// <summary>
    /// Registers an insemination of an own animal: the modification form, filled with the registry
    /// manager's starting values and saved as a new insemination.
    /// </summary>
    public class ZoInseminationRegistryViewModel : ZoInseminationModificationViewModel, IZoInseminationRegistryViewModel,
        Taldara.Components.IInitializableAsync<ZoInseminationRegistryNavParam>
    {
        private readonly IDialog _dialog;
        private readonly IZoInseminationRegistryManager _manager;

        /// <summary>
        /// The modification manager is the base's; of it the registry uses only the bull lists,
        /// which it takes from the same bull selection as the registry manager.
        /// </summary>
        public ZoInseminationRegistryViewModel(INamedNavigation navigator,
            IDialog dialog, IMessageHub messageHub, ITVDBarcode barCodeReader,
            IMainThread mainThread,
            IZoInseminationRegistryManager manager,
            IZoInseminationModificationManager modificationManager,
            IRequestInbreedingDegreeInfoManager requestInbreedingDegreeInfoManager,
            IDomainTaskHandler taskHandler,
            ISinglePickerNavigationHandler singlePickerNavigationHandler)
            : base(navigator, dialog, messageHub, barCodeReader, mainThread, modificationManager,
                requestInbreedingDegreeInfoManager, taskHandler, singlePickerNavigationHandler)
        {
            _dialog = dialog;
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }

        /// <summary>
        /// The modification's update command, with its checks; it saves through SaveAsync below.
        /// </summary>
        public virtual ICommand RegisterZoInseminationCommand => UpdateZoInseminationCommand;

        /// <summary>
        /// The remembered bull type is restored by the manager; a manual entry shows the ear tag
        /// entry at once, as picking that type does.
        /// </summary>
        public virtual async Task InitializeAsync(params ZoInseminationRegistryNavParam[] param)
        {
            EarTagNumber = param[0].AnimalData.EarTagNumber;
            CattleName = param[0].AnimalData.Name;
            await LoadAsync(() => _manager.InitializeAsync(this));
            IsBullTypeManualInput = BullType == Domain.Enums.BullType.ManualEntry;
        }

        /// <summary>
        /// A registration returns to the previous page without a message of its own.
        /// </summary>
        protected override async Task SaveAsync()
        {
            await _manager.RegisterZoInseminationAsync(this);
            _dialog.HideWaitDialog();
        }
    }
}
