/*
 * Holds the state of the cattle label registration page: a chosen label sector and a list of
 * chosen animals, with three commands that hand the work to injected handlers and pass in the view
 * model itself. InitializeAsync only asks for the sector list. The list arrives later in an
 * InitialLabelSectorCattleListRequestMessage. The animals arrive as ear tag keys in a
 * CattleLabelRegistrationSearchMultiSelectableItemsMessage and are wrapped in item view models.
 * Setting the sector id or the animal list makes the commands re-check whether they may run.
 * Animal selection opens once a sector is set, and registration needs a sector and at least one
 * animal. Both subscriptions made in the constructor are removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.ItemViewModels;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Cattle label registration: the user picks a label sector, then the animals (on the search
    /// multi-selection page), and registers them with that sector.
    /// </summary>
    public class CattleLabelRegistrationViewModel : ViewModelAbs, ICattleLabelRegistrationViewModel, IInitializableAsync, IDisposable
    {
        /// <summary>
        /// Used only for the two message subscriptions; Dispose removes them by this instance.
        /// </summary>
        private readonly IMessageHub _messageHub;
        private readonly IProductionSectorListRequestHandler _productionSectorListRequestHandler;
        private readonly ICattleLabelRegistrationLabelSectorSelectionHandler _labelSectorSelectionHandler;
        private readonly ICattleLabelRegistrationCattleSelectionHandler _cattleSelectionHandler;
        private readonly IRegisterCattleLabelRequestHandler _registerCattleLabelRequestHandler;
        /// <summary>
        /// The commands are created lazily on the first read of their property, so until then the
        /// setters' null-conditional RaiseCanExecuteChanged calls do nothing.
        /// </summary>
        private AsyncCommand _selectLabelSectorCommand;
        private AsyncCommand _selectCattleCommand;
        private AsyncCommand _registerLabelCommand;
        /// <summary>
        /// Null means no sector is chosen yet, which keeps both cattle selection and registration
        /// disabled.
        /// </summary>
        private int? _selectedLabelSectorId;
        private string _selectedLabelSectorText;
        /// <summary>
        /// Both lists start as empty sequences rather than null, so the registration predicate's
        /// Any() and the bindings always have a sequence to read.
        /// </summary>
        private IEnumerable<ICattleLabelSectorEntity> _cattleLabelSectors = Enumerable.Empty<ICattleLabelSectorEntity>();
        private IEnumerable<ISelectedCattleLabelLeavingItemViewModel> _selectedCattleList = Enumerable.Empty<ISelectedCattleLabelLeavingItemViewModel>();
        private bool _disposed;

        public CattleLabelRegistrationViewModel(IMessageHub messageHub,
            IProductionSectorListRequestHandler productionSectorListRequestHandler,
            ICattleLabelRegistrationLabelSectorSelectionHandler labelSectorSelectionHandler,
            ICattleLabelRegistrationCattleSelectionHandler cattleSelectionHandler,
            IRegisterCattleLabelRequestHandler registerCattleLabelRequestHandler)
        {
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _productionSectorListRequestHandler = productionSectorListRequestHandler ?? throw new ArgumentNullException(nameof(productionSectorListRequestHandler));
            _labelSectorSelectionHandler = labelSectorSelectionHandler ?? throw new ArgumentNullException(nameof(labelSectorSelectionHandler));
            _cattleSelectionHandler = cattleSelectionHandler ?? throw new ArgumentNullException(nameof(cattleSelectionHandler));
            _registerCattleLabelRequestHandler = registerCattleLabelRequestHandler ?? throw new ArgumentNullException(nameof(registerCattleLabelRequestHandler));

            // Removed again in Dispose.
            _messageHub.Subscribe<InitialLabelSectorCattleListRequestMessage>(OnInitialLabelSectorCattleListRequestedAsync);
            _messageHub.Subscribe<CattleLabelRegistrationSearchMultiSelectableItemsMessage>(OnCattleSelectedAsync);
        }

        /// <summary>
        /// Has no can-execute predicate, so a sector can be picked at any time.
        /// </summary>
        public virtual ICommand SelectLabelSectorCommand =>
            _selectLabelSectorCommand ??= new AsyncCommand(() => _labelSectorSelectionHandler.SelectLabelSectorAsync(this));

        public virtual int? SelectedLabelSectorId
        {
            get => _selectedLabelSectorId;
            set
            {
                // Set raises the change notice first, then the dependent commands re-query. Going
                // from null to 3 enables cattle selection, and it enables registration too if
                // animals are already listed.
                Set(ref _selectedLabelSectorId, value);
                _selectCattleCommand?.RaiseCanExecuteChanged();
                _registerLabelCommand?.RaiseCanExecuteChanged();
            }
        }

        public virtual IEnumerable<ICattleLabelSectorEntity> CattleLabelSectors
        {
            get => _cattleLabelSectors;
            set => Set(ref _cattleLabelSectors, value);
        }

        public virtual string SelectedLabelSectorText
        {
            get => _selectedLabelSectorText;
            set => Set(ref _selectedLabelSectorText, value);
        }

        /// <summary>
        /// Runs only while SelectedLabelSectorId has a value.
        /// </summary>
        public virtual ICommand SelectCattleCommand =>
            _selectCattleCommand ??= new AsyncCommand(() => _cattleSelectionHandler.SelectCattleAsync(this), () => SelectedLabelSectorId.HasValue);

        public virtual IEnumerable<ISelectedCattleLabelLeavingItemViewModel> SelectedCattleList
        {
            get => _selectedCattleList;
            set
            {
                Set(ref _selectedCattleList, value);
                // Only the register command depends on this list, and an empty list keeps it
                // disabled.
                _registerLabelCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Needs both a sector and at least one animal. Sector 3 with an empty list stays disabled.
        /// </summary>
        public virtual ICommand RegisterLabelCommand =>
            _registerLabelCommand ??= new AsyncCommand(() => _registerCattleLabelRequestHandler.RegisterCattleLabelAsync(this),
                () => SelectedLabelSectorId.HasValue && SelectedCattleList.Any());

        /// <summary>
        /// Starts the request only; the sectors come back through
        /// OnInitialLabelSectorCattleListRequestedAsync.
        /// </summary>
        public virtual Task InitializeAsync() => _productionSectorListRequestHandler.RequestInitialProductionSectorListAsync();

        public virtual Task OnInitialLabelSectorCattleListRequestedAsync(InitialLabelSectorCattleListRequestMessage arg)
        {
            // A message whose list is null leaves an empty sequence rather than null.
            CattleLabelSectors = arg.CattleLabelSectors ?? Enumerable.Empty<ICattleLabelSectorEntity>();
            return Task.CompletedTask;
        }

        /// <summary>The search multi-selection page sends the ear tag numbers of the chosen animals.</summary>
        public virtual Task OnCattleSelectedAsync(CattleLabelRegistrationSearchMultiSelectableItemsMessage arg)
        {
            // Each key becomes one item through the static factory. ToList runs the projection
            // once, so later reads don't rebuild the items. A null key list gives an empty list,
            // which disables registration.
            SelectedCattleList = (arg.Keys ?? Enumerable.Empty<string>())
                .Select(SelectedCattleLabelLeavingItemViewModel.CreateSelectedCattleLabelLeavingItemViewModel)
                .ToList();
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls, and calls with disposing false, return without touching the hub.
            if (_disposed || !disposing)
                return;

            // Removes this instance's handler for each of the two message types subscribed in the
            // constructor.
            _messageHub.Unsubscribe<InitialLabelSectorCattleListRequestMessage>(this);
            _messageHub.Unsubscribe<CattleLabelRegistrationSearchMultiSelectableItemsMessage>(this);
            _disposed = true;
        }
    }
}
