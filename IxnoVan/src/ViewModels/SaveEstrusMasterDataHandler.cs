/*
 * Saves edited master data in two steps: first it validates the alarm time text and stores it via
 * the metadata manager, then it converts the model with ToEstrusMasterData and stores that via the
 * master-data manager. Each write goes through RunSafeAsync under the master-data title.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Common;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Models;

namespace IxnoVan.ViewModels
{
    public class SaveEstrusMasterDataHandler : ISaveEstrusMasterDataHandler
    {
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IEstrusMasterDataManager _masterDataManager;
        private readonly ISCMetadataManager _metadataManager;

        public SaveEstrusMasterDataHandler(IDialog dialog, IDomainTaskHandler taskHandler,
            IEstrusMasterDataManager masterDataManager, ISCMetadataManager metadataManager)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _masterDataManager = masterDataManager ?? throw new ArgumentNullException(nameof(masterDataManager));
            _metadataManager = metadataManager ?? throw new ArgumentNullException(nameof(metadataManager));
        }

        public virtual async Task SaveEstrusMasterDataAsync(IEstrusMasterDataModel model)
        {
            // Parsed with DateTime.TryParse; a time-only text such as "06:30" becomes that time on
            // the current date. Text that does not parse, or parses to DateTime.MinValue, shows an
            // alert and returns before either write.
            if ((!DateTime.TryParse(model.AlertAlarmTime, out var alarmTime)
                 || alarmTime == DateTime.MinValue))
            {
                await _dialog.ShowAlertDialogAsync(Localized.msgInvalidAlarmTime,
                    Localized.msgTitleInvalidEntry);
                return;
            }

            // Awaited before the master-data save starts, so the two writes never overlap.
            await _taskHandler.RunSafeAsync(
                _metadataManager.SetAlertAlarmTimeAsync(alarmTime),
                Localized.titleEstrusCalendarMasterData);

            // The wait dialog covers only the second write and carries an empty message.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(string.Empty);

            await _taskHandler.RunSafeAsync(
                _masterDataManager.SaveEstrusMasterDataAsync(
                    model.ToEstrusMasterData()),
                Localized.titleEstrusCalendarMasterData);

            _dialog.HideWaitDialog();
        }
    }
}
