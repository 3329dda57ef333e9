using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using VALMELIN;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Registers a new diagnosis of an animal, or shows and changes a registered one, and leads on
    /// to its medication. The organ systems come from the diagnosis keys; simple and extended
    /// findings and finding locations are kept as the diagnosis holds them.
    /// </summary>
    public class TreatmentRegistryViewModel : ScViewModelBase, IInitializableAsync<AnimalData>, IInitializableAsync<Tuple<AnimalData, SubjectDiagnosisData>>
    {
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ITreatmentRegistryManager _manager;
        private AnimalData _animal;
        private SubjectDiagnosisData _diagnosis;
        private List<DiagnoseKeysOrganSystem> _organSystems = new List<DiagnoseKeysOrganSystem>();
        private int? _organSystemCode;
        private DateTime _diagnosisDate = DateTime.Today;
        private string _selectedOrganSystemText;
        private string _selectedSimpleFindingText;
        private bool _isAntibiogrammed;
        private string _veterinaryName;
        private string _remarks;
        private readonly AsyncCommand _saveDiagnosisCommand;
        private readonly AsyncCommand _proceedToMedicationCommand;

        public TreatmentRegistryViewModel(INamedNavigation navigator, IDialog dialog, IMessageHub messageHub,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper, IDomainTaskHandler taskHandler, ITreatmentRegistryManager manager)
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));

            SelectOrganSystemCommand = new AsyncCommand(OnSelectOrganSystemAsync);
            SelectSimpleFindingCommand = new AsyncCommand(() => Task.CompletedTask, _ => false);
            FindingLocationVisibilityCommand = new AsyncCommand(() => Task.CompletedTask, _ => false);
            ExtendedFindingVisibilityCommand = new AsyncCommand(() => Task.CompletedTask, _ => false);
            _saveDiagnosisCommand = new AsyncCommand(() => _taskHandler.RunSafeAsync(SaveAsync(), Localized.titleTreatmentRegistry, Localized.waitMsgDiagnosisLoading),
                _ => _organSystemCode.HasValue);
            DeleteDiagnosisCommand = new AsyncCommand(() => _taskHandler.RunSafeAsync(DeleteAsync(), Localized.titleTreatmentRegistry, Localized.msgWait),
                _ => _diagnosis != null);
            CancelDiagnosisCommand = new AsyncCommand(() => _navigator.GoBackAsync());
            _proceedToMedicationCommand = new AsyncCommand(
                () => _navigator.GoToAsync("Page-MedicationList", new Tuple<AnimalData, SubjectDiagnosisData>(_animal, _diagnosis)), _ => _diagnosis != null);
        }

        public virtual string EarTagNumber => _animal?.EarTagNumber;

        public virtual string Name => _animal?.Name;

        public virtual DateTime MinDiagnosisDate => new DateTime(1980, 1, 1);

        public virtual DateTime MaxDiagnosisDate => DateTime.Today;

        public virtual DateTime DiagnosisDate
        {
            get => _diagnosisDate;
            set => Set(ref _diagnosisDate, value);
        }

        public virtual string SelectedOrganSystemText
        {
            get => _selectedOrganSystemText;
            set => Set(ref _selectedOrganSystemText, value);
        }

        public virtual string SelectedSimpleFindingText
        {
            get => _selectedSimpleFindingText;
            set => Set(ref _selectedSimpleFindingText, value);
        }

        public virtual string SelectedFindingLocationsInfo => string.Join(", ", _diagnosis?.FindingLocationCodes ?? Enumerable.Empty<int>());

        public virtual string SelectedExtendedFindingInfo => string.Join(", ", _diagnosis?.ExtendedFindings?.Select(f => f.AggregatedFindingDetailCodes) ?? Enumerable.Empty<string>());

        public virtual string FindingLocationIcon => string.Empty;

        public virtual string ExtendedFindingIcon => string.Empty;

        public virtual bool IsFindingLocationListVisible => _diagnosis?.FindingLocationCodes?.Any() == true;

        public virtual bool IsExtendedFindingListVisible => _diagnosis?.ExtendedFindings?.Any() == true;

        public virtual bool IsAntibiogrammed
        {
            get => _isAntibiogrammed;
            set => Set(ref _isAntibiogrammed, value);
        }

        public virtual string VeterinaryName
        {
            get => _veterinaryName;
            set => Set(ref _veterinaryName, value);
        }

        public virtual string Remarks
        {
            get => _remarks;
            set => Set(ref _remarks, value);
        }

        public virtual bool IsEditEnabled => true;

        public virtual bool IsDeleteDiagnosisCommandAccessible => _diagnosis != null;

        public virtual ICommand SelectOrganSystemCommand { get; }

        public virtual ICommand SelectSimpleFindingCommand { get; }

        public virtual ICommand FindingLocationVisibilityCommand { get; }

        public virtual ICommand ExtendedFindingVisibilityCommand { get; }

        public virtual ICommand SaveDiagnosisCommand => _saveDiagnosisCommand;

        public virtual ICommand DeleteDiagnosisCommand { get; }

        public virtual ICommand CancelDiagnosisCommand { get; }

        public virtual ICommand ProceedToMedicationCommand => _proceedToMedicationCommand;

        public virtual Task InitializeAsync(params AnimalData[] param) => LoadAsync(param[0], null);

        public virtual Task InitializeAsync(params Tuple<AnimalData, SubjectDiagnosisData>[] param) => LoadAsync(param[0].Item1, param[0].Item2);

        protected virtual async Task LoadAsync(AnimalData animal, SubjectDiagnosisData diagnosis)
        {
            _animal = animal;
            _diagnosis = diagnosis;
            _organSystems = (await _manager.GetOrganSystemsAsync()).ToList();
            if (diagnosis != null)
            {
                _diagnosisDate = diagnosis.DateOfDiagnosis;
                _organSystemCode = diagnosis.OrganSystemCode;
                _selectedOrganSystemText = _organSystems.FirstOrDefault(o => o.Code == diagnosis.OrganSystemCode)?.Description;
                _selectedSimpleFindingText = diagnosis.SimpleFindingCode.ToString();
                _isAntibiogrammed = diagnosis.IsAntibiogrammed;
                _veterinaryName = diagnosis.VeterinaryName;
                _remarks = diagnosis.Remarks;
            }
            RaiseAllPropertyChanged();
            RaiseCanExecuteChanged();
        }

        protected virtual Task OnSelectOrganSystemAsync()
        {
            _dialog.ShowEnumActionSeet(_organSystems.ToDictionary(o => o.Description, o => o.Code), VALMELIN.Localizations.Localized.btnCancel, code =>
            {
                _organSystemCode = code;
                SelectedOrganSystemText = _organSystems.First(o => o.Code == code).Description;
                RaiseCanExecuteChanged();
            }, _organSystemCode);
            return Task.CompletedTask;
        }

        /// <summary>
        /// A new diagnosis is saved and then opened as the registered one, so its medication can
        /// follow; a registered one is updated.
        /// </summary>
        protected virtual async Task SaveAsync()
        {
            var data = _diagnosis ?? new SubjectDiagnosisData { EarTagNumber = _animal.EarTagNumber };
            data.DateOfDiagnosis = DiagnosisDate;
            data.OrganSystemCode = _organSystemCode.GetValueOrDefault();
            data.IsAntibiogrammed = IsAntibiogrammed;
            data.VeterinaryName = VeterinaryName;
            data.Remarks = Remarks;
            // The request carries the finding locations and extended findings as lists, empty when none are chosen.
            data.FindingLocationCodes = data.FindingLocationCodes ?? new List<int>();
            data.ExtendedFindings = data.ExtendedFindings ?? new List<ExtendedFindingData>();
            if (_diagnosis == null)
            {
                data.DiagnosisId = await _manager.SaveDiagnosisAsync(data, _animal.EarTagNumber);
                _diagnosis = data;
            }
            else
            {
                await _manager.UpdateDiagnosisAsync(data, _animal.EarTagNumber);
            }
            RaiseAllPropertyChanged();
            RaiseCanExecuteChanged();
        }

        protected virtual async Task DeleteAsync()
        {
            await _manager.DeleteDiagnosisAsync(_diagnosis, _animal.EarTagNumber);
            await _navigator.GoBackAsync();
        }

        protected virtual void RaiseCanExecuteChanged()
        {
            _saveDiagnosisCommand.RaiseCanExecuteChanged();
            (DeleteDiagnosisCommand as AsyncCommand)?.RaiseCanExecuteChanged();
            _proceedToMedicationCommand.RaiseCanExecuteChanged();
        }
    }
}
