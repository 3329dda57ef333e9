/*
 * View model for editing estrus master data: it exposes twelve integer intervals and alarm
 * settings plus the alarm time text as bindable properties, and implements IEstrusMasterDataModel
 * so that the handlers read and write it directly. Loading and change detection are delegated to
 * the initialization handler, saving to the save handler. Each setter that changes a value also
 * raises IsDirty, whose getter asks the initialization handler to compare the current values with
 * the loaded ones. InitializeAsync must run first: until it stores non-null master data, IsDirty
 * stays false and the save command cannot execute.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using IxnoVan.Models;

namespace IxnoVan.ViewModels
{
    public class EstrusMasterDataViewModel : ViewModelAbs, IInitializableAsync, IEstrusMasterDataModel
    {
        private readonly IEstrusMasterDataInitializationHandler
            _dataInitializationHandler;

        private readonly ISaveEstrusMasterDataHandler _saveEstrusMasterDataHandler;

        private string _alertAlarmTime;
        private int _estrus2Estrus;
        private int _calving2Estrus;
        private int _birth2FirstEstrus;
        private int _insemination2PregnancyControl;
        private int _insemination2DryingOff;
        private int _insemination2EstimatedCalving;
        private int _minimumWaitingTime;
        private int _pastEventsInActionsCalender;
        private int _alarmCalculatedNextEstrus;
        private int _alarmCalculatedPregnancyControl;
        private int _alarmCalculatedDryOff;
        private int _alarmCalculatedEstimatedCalving;

        private AsyncCommand _saveCommand;

        public EstrusMasterDataViewModel(
            IEstrusMasterDataInitializationHandler dataInitializationHandler,
            ISaveEstrusMasterDataHandler saveEstrusMasterDataHandler)
        {
            _dataInitializationHandler = dataInitializationHandler;
            _saveEstrusMasterDataHandler = saveEstrusMasterDataHandler;
        }

        /// <summary>
        /// After a load this holds "HH:mm" text or an empty string; saving parses it with
        /// DateTime.TryParse and refuses text that does not parse.
        /// </summary>
        public virtual string AlertAlarmTime
        {
            get => _alertAlarmTime;
            set
            {
                // Equal text returns without raising anything, so bindings see no events for a
                // no-op assignment.
                if (value == _alertAlarmTime) return;
                _alertAlarmTime = value;
                RaisePropertyChanged(nameof(AlertAlarmTime));
                // Raised for every change because IsDirty depends on this value as well as on all
                // the integers.
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        /// <summary>
        /// Same pattern as every integer property below: an equal value returns silently; a new
        /// value raises its own name and then IsDirty. During a load the handler's assignments
        /// raise IsDirty while InitializedData still holds the previous load or null, which is why
        /// InitializeAsync raises it again afterwards.
        /// </summary>
        public virtual int Estrus2Estrus
        {
            get => _estrus2Estrus;
            set
            {
                if (_estrus2Estrus == value) return;
                _estrus2Estrus = value;
                RaisePropertyChanged(nameof(Estrus2Estrus));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        public virtual int Calving2Estrus
        {
            get => _calving2Estrus;
            set
            {
                if (_calving2Estrus == value) return;
                _calving2Estrus = value;
                RaisePropertyChanged(nameof(Calving2Estrus));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        public virtual int Birth2FirstEstrus
        {
            get => _birth2FirstEstrus;
            set
            {
                if (_birth2FirstEstrus == value) return;
                _birth2FirstEstrus = value;
                RaisePropertyChanged(nameof(Birth2FirstEstrus));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        public virtual int Insemination2PregnancyControl
        {
            get => _insemination2PregnancyControl;
            set
            {
                if (_insemination2PregnancyControl == value) return;
                _insemination2PregnancyControl = value;
                RaisePropertyChanged(nameof(Insemination2PregnancyControl));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        public virtual int Insemination2DryingOff
        {
            get => _insemination2DryingOff;
            set
            {
                if (_insemination2DryingOff == value) return;
                _insemination2DryingOff = value;
                RaisePropertyChanged(nameof(Insemination2DryingOff));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        public virtual int Insemination2EstimatedCalving
        {
            get => _insemination2EstimatedCalving;
            set
            {
                if (_insemination2EstimatedCalving == value) return;
                _insemination2EstimatedCalving = value;
                RaisePropertyChanged(nameof(Insemination2EstimatedCalving));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        public virtual int MinimumWaitingTime
        {
            get => _minimumWaitingTime;
            set
            {
                if (_minimumWaitingTime == value) return;
                _minimumWaitingTime = value;
                RaisePropertyChanged(nameof(MinimumWaitingTime));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        public virtual int PastEventsInActionsCalender
        {
            get => _pastEventsInActionsCalender;
            set
            {
                if (_pastEventsInActionsCalender == value) return;
                _pastEventsInActionsCalender = value;
                RaisePropertyChanged(nameof(PastEventsInActionsCalender));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        public virtual int AlarmCalculatedNextEstrus
        {
            get => _alarmCalculatedNextEstrus;
            set
            {
                if (_alarmCalculatedNextEstrus == value) return;
                _alarmCalculatedNextEstrus = value;
                RaisePropertyChanged(nameof(AlarmCalculatedNextEstrus));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        public virtual int AlarmCalculatedPregnancyControl
        {
            get => _alarmCalculatedPregnancyControl;
            set
            {
                if (_alarmCalculatedPregnancyControl == value) return;
                _alarmCalculatedPregnancyControl = value;
                RaisePropertyChanged(nameof(AlarmCalculatedPregnancyControl));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        public virtual int AlarmCalculatedDryOff
        {
            get => _alarmCalculatedDryOff;
            set
            {
                if (_alarmCalculatedDryOff == value) return;
                _alarmCalculatedDryOff = value;
                RaisePropertyChanged(nameof(AlarmCalculatedDryOff));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        public virtual int AlarmCalculatedEstimatedCalving
        {
            get => _alarmCalculatedEstimatedCalving;
            set
            {
                if (_alarmCalculatedEstimatedCalving == value) return;
                _alarmCalculatedEstimatedCalving = value;
                RaisePropertyChanged(nameof(AlarmCalculatedEstimatedCalving));
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        /// <summary>
        /// Not cached: each read runs the full comparison in the initialization handler against its
        /// InitializedData and stored alarm text.
        /// </summary>
        public virtual bool IsDirty => _dataInitializationHandler.IsInitialDataChanged(this);

        /// <summary>
        /// Created on first read and reused afterwards through ??=, so every binding shares one
        /// command instance.
        /// </summary>
        public virtual ICommand SaveCommand => _saveCommand ??= new AsyncCommand(
            ExecSaveCmdAsync, CanExecSaveCmd);

        /// <summary>
        /// Enabled only after a load returned non-null master data; the handler's InitializedData
        /// is the shared state deciding this.
        /// </summary>
        protected virtual bool CanExecSaveCmd(object arg) =>
            _dataInitializationHandler.InitializedData != null;

        /// <summary>
        /// Passes this view model itself as the model. Nothing here updates the handler's
        /// InitializedData, so IsDirty keeps comparing against the values from the last
        /// InitializeAsync.
        /// </summary>
        protected virtual Task ExecSaveCmdAsync(object arg) =>
            _saveEstrusMasterDataHandler.SaveEstrusMasterDataAsync(this);

        /// <summary>
        /// The handler copies values into these setters and then replaces InitializedData; raising
        /// IsDirty once more afterwards makes bindings re-read it against the newly loaded data,
        /// which reads false when the load stored data.
        /// </summary>
        public virtual async Task InitializeAsync()
        {
            await _dataInitializationHandler.InitializeEstrusMasterModelAsync(this);
            RaisePropertyChanged(nameof(IsDirty));
        }
    }
}
