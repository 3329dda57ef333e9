/*
 * Holds two thin handlers that run label registration calls through
 * IDomainTaskHandler.RunSafeAsync, with the registration title and a wait message.
 * ProductionSectorListRequestHandler only starts the manager's initial sector request.
 * RegisterCattleLabelRequestHandler builds one registration entity from the view model's sector
 * and ear tags, awaits the manager, and then goes back.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Requests the cattle label sectors; they come back to the view model through
    /// InitialLabelSectorCattleListRequestMessage.
    /// </summary>
    public class ProductionSectorListRequestHandler : IProductionSectorListRequestHandler
    {
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ILabelBaseProductionSectorCattleListRequestManager _manager;

        public ProductionSectorListRequestHandler(IDomainTaskHandler taskHandler, ILabelBaseProductionSectorCattleListRequestManager manager)
        {
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }

        /// <summary>
        /// The returned task covers only the request; the sector list is not returned here.
        /// </summary>
        public virtual Task RequestInitialProductionSectorListAsync()
            => _taskHandler.RunSafeAsync(_manager.RequestInitialProductionSectorListAsync(), Localized.titleCattleLabelRegistration, Localized.msgWait);
    }

    /// <summary>
    /// Registers the selected cattle for the selected label sector, then navigates back.
    /// </summary>
    public class RegisterCattleLabelRequestHandler : IRegisterCattleLabelRequestHandler
    {
        private readonly INavigationExt _navigator;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IRegisterCattleLabelManager _manager;

        public RegisterCattleLabelRequestHandler(INavigationExt navigator, IDomainTaskHandler taskHandler, IRegisterCattleLabelManager manager)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }

        /// <summary>
        /// RegisterAsync's task is created here and passed to RunSafeAsync, so the registration and
        /// the navigation both run under it. If the registration fails, GoBackAsync is skipped.
        /// </summary>
        public virtual Task RegisterCattleLabelAsync(ICattleLabelRegistrationViewModel viewModel)
            => _taskHandler.RunSafeAsync(RegisterAsync(viewModel), Localized.titleCattleLabelRegistration, Localized.msgWait);

        protected virtual async Task RegisterAsync(ICattleLabelRegistrationViewModel viewModel)
        {
            // GetValueOrDefault sends 0 when no sector is selected. The ear tags are copied into a
            // list at the moment of the call.
            await _manager.RegisterCattleLabelAsync(CattleLabelRegistrationEntity.CreateCattleLabelRegistrationEntity(
                viewModel.SelectedLabelSectorId.GetValueOrDefault(), viewModel.SelectedCattleList.Select(cattle => cattle.EarTagNumber).ToList()));
            // Going back happens only after the manager call has completed.
            await _navigator.GoBackAsync();
        }
    }
}
