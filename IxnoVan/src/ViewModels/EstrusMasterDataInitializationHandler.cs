/*
 * Loads estrus master data and the alert alarm time into an IEstrusMasterDataModel and remembers
 * what was loaded so that later edits can be detected. InitializeEstrusMasterModelAsync passes the
 * load task to the domain task handler under the master-data title. The load shows a wait dialog,
 * copies each master-data value onto the model, writes the alarm time as "HH:mm", hides the dialog
 * and finally stores the fetched object in InitializedData. IsInitialDataChanged compares the
 * model with that stored object and with the stored alarm text, so it answers false until a load
 * has stored non-null data.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Models;

namespace IxnoVan.ViewModels
{
    public class EstrusMasterDataInitializationHandler : IEstrusMasterDataInitializationHandler
    {
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IEstrusMasterDataManager _manager;
        private readonly ISCMetadataManager _metadataManager;

        /// <summary>
        /// Alarm time text exactly as the last load wrote it onto the model; IsInitialDataChanged
        /// compares the model's current text against it.
        /// </summary>
        private string _initialAlarmTimeString;

        public EstrusMasterDataInitializationHandler(IDialog dialog, IDomainTaskHandler taskHandler, IEstrusMasterDataManager manager, ISCMetadataManager metadataManager)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _metadataManager = metadataManager ?? throw new ArgumentNullException(nameof(metadataManager));
        }

        public virtual EstrusMasterData InitializedData { get; set; }

        /// <summary>
        /// The load method is invoked here, so it has already started when RunSafeAsync receives
        /// its task; RunSafeAsync gets a running task, not a delegate.
        /// </summary>
        public virtual Task InitializeEstrusMasterModelAsync(
            IEstrusMasterDataModel model) =>
            _taskHandler.RunSafeAsync(GetEstrusMasterDataAsync(model),
                Localized.titleEstrusCalendarMasterData);

        protected virtual async Task GetEstrusMasterDataAsync(
            IEstrusMasterDataModel model)
        {
            // Any wait dialog still open is hidden first, then one with the loading message is
            // shown.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.msgGettingMasterDataMessage);

            var masterData = await _manager.GetEstrusMasterDataAsync();

            // On a null result the model keeps its current values, but InitializedData still
            // becomes null below, which makes IsInitialDataChanged return false and disables the
            // view model's save command.
            if (masterData != null)
            {
                model.Estrus2Estrus = masterData.Estrus2Estrus;
                model.Calving2Estrus = masterData.Calving2Estrus;
                model.Birth2FirstEstrus = masterData.Birth2FirstEstrus;
                model.Insemination2PregnancyControl =
                    masterData.Insemination2PregnancyControl;
                model.Insemination2DryingOff = masterData.Insemination2DryingOff;
                model.Insemination2EstimatedCalving =
                    masterData.Insemination2EstimatedCalving;
                model.MinimumWaitingTime = masterData.MinimumWaitingTime;
                model.PastEventsInActionsCalender =
                    masterData.PastEventsInActionsCalender;
                model.AlarmCalculatedNextEstrus = masterData.AlarmCalculatedNextEstrus;
                model.AlarmCalculatedPregnancyControl =
                    masterData.AlarmCalculatedPregnancyControl;
                model.AlarmCalculatedDryOff = masterData.AlarmCalculatedDryOff;
                model.AlarmCalculatedEstimatedCalving =
                    masterData.AlarmCalculatedEstimatedCalving;
            }

            // Read whether or not master data was found.
            var alarmTime = await _metadataManager.GetAlertAlarmTimeAsync();

            // The chained assignment puts the same string on the model and in the private field,
            // so right after a load the alarm comparison is equal. Example: a value of 6:30 gives
            // "06:30" in 24-hour form; no value gives an empty string.
            _initialAlarmTimeString =
                model.AlertAlarmTime =
                    !alarmTime.HasValue ? string.Empty : alarmTime.Value.ToString("HH:mm");

            _dialog.HideWaitDialog();

            // Set only after both reads have completed, so change detection never compares against
            // a half-loaded state.
            InitializedData = masterData;
        }

        /// <summary>
        /// True when any of the twelve master values or the alarm text differs from what was
        /// loaded; false when nothing was loaded. The comparison is against the loaded values, not
        /// edit history: loaded Estrus2Estrus 21, edited to 22 gives true, edited back to 21 gives
        /// false again.
        /// </summary>
        public virtual bool IsInitialDataChanged(IEstrusMasterDataModel model)
        {
            var x = InitializedData;

            return x != null
                   && (x.AlarmCalculatedDryOff != model.AlarmCalculatedDryOff
                       || x.AlarmCalculatedEstimatedCalving !=
                       model.AlarmCalculatedEstimatedCalving
                       || x.AlarmCalculatedNextEstrus !=
                       model.AlarmCalculatedNextEstrus
                       || x.AlarmCalculatedPregnancyControl !=
                       model.AlarmCalculatedPregnancyControl
                       || x.Birth2FirstEstrus != model.Birth2FirstEstrus
                       || x.Calving2Estrus != model.Calving2Estrus
                       || x.Estrus2Estrus != model.Estrus2Estrus
                       || x.Insemination2DryingOff != model.Insemination2DryingOff
                       || x.Insemination2EstimatedCalving !=
                       model.Insemination2EstimatedCalving
                       || x.Insemination2PregnancyControl !=
                       model.Insemination2PregnancyControl
                       || x.MinimumWaitingTime != model.MinimumWaitingTime
                       || x.PastEventsInActionsCalender !=
                       model.PastEventsInActionsCalender
                       || _initialAlarmTimeString != model.AlertAlarmTime);
        }
    }
}
