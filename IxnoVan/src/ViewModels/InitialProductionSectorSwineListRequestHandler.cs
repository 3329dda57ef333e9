/*
 * Requests the initial production sector swine list from the label base list request manager while
 * a wait dialog is shown. The public method hands the internal task to the task handler's
 * RunSafeAsync with the arrival notification title. The internal method closes any open wait
 * dialog, opens a new one, awaits the manager and then closes it.
 */
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class InitialProductionSectorSwineListRequestHandler : IInitialProductionSectorSwineListRequestHandler
    {
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IAppContext _appContext;
        private readonly ILabelBaseProductionSectorSwineListRequestManager _productionSectorListRequestManager;

        public InitialProductionSectorSwineListRequestHandler(IDialog dialog, IDomainTaskHandler taskHandler, IAppContext appContext, ILabelBaseProductionSectorSwineListRequestManager productionSectorListRequestManager)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
            _productionSectorListRequestManager = productionSectorListRequestManager ?? throw new ArgumentNullException(nameof(productionSectorListRequestManager));
        }

        public virtual Task RequestInitialProductionSectorSwineListAsync()
        {
            // The internal method is invoked here, so it runs synchronously up to its first await
            // before RunSafeAsync receives the task.
            return _taskHandler.RunSafeAsync(RequestInitialProductionSectorSwineListInternalAsync(), Localized.titleSwineArrivalNotification);
        }

        private async Task RequestInitialProductionSectorSwineListInternalAsync()
        {
            // Hiding first closes any wait dialog still open before the new one is shown.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.msgWait);

            // A null IsIpsSuisseFunctionActivated is passed as false through GetValueOrDefault.
            await _productionSectorListRequestManager.RequestInitialProductionSectorSwineListAsync(_appContext.IsIpsSuisseFunctionActivated.GetValueOrDefault());

            // Reached only when the manager call completes without throwing.
            _dialog.HideWaitDialog();
        }

    }
}
