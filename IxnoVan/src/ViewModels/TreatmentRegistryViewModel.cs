/*
 * Drives the diagnosis page for one animal. Initialisation takes either the animal alone, for a
 * new diagnosis, or the animal with a registered diagnosis, whose values are copied into the
 * fields after the organ systems are loaded. The state is held as codes: organ system, simple
 * finding, location codes and extended findings. The display properties look up their texts in the
 * loaded organ systems on each read. Picking another organ system or simple finding drops the
 * choices that depend on it. Saving creates or updates through the manager, and after a first save
 * the diagnosis counts as registered, which enables delete and the step to medication.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
using IxnoVan.Navigation;
using mf.CommonModels.Enum;
using mf.CommonModels.Models;
using VALMELIN;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Registers a new diagnosis of an animal, or shows and changes a registered one, and leads on
    /// to its medication. The organ system, its simple finding, finding locations and the simple
    /// finding's extended findings come from the diagnosis keys; the locations and extended findings
    /// are chosen on their own pages, which send the confirmed choice back in a message.
    /// </summary>
    public class TreatmentRegistryViewModel : ScViewModelBase, IInitializableAsync<AnimalData>, IInitializableAsync<Tuple<AnimalData, SubjectDiagnosisData>>
    {
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ITreatmentRegistryManager _manager;
        private AnimalData _animal;
        private SubjectDiagnosisData _diagnosis;
        /// <summary>
        /// Filled in LoadAsync. Every code lookup searches this list, so a code found in no organ
        /// system resolves to null.
        /// </summary>
        private List<DiagnoseKeysOrganSystem> _organSystems = new List<DiagnoseKeysOrganSystem>();
        /// <summary>
        /// Null until picked or loaded. It gates saving and, through OrganSystem, the simple
        /// finding choice.
        /// </summary>
        private int? _organSystemCode;
        private int? _simpleFindingCode;
        /// <summary>
        /// Replaced whole when the location page confirms. It is also used to pre-tick locations
        /// when that page opens.
        /// </summary>
        private List<int> _findingLocationCodes = new List<int>();
        /// <summary>
        /// Holds each chosen extended finding with its chosen detail codes, in the form saved. It
        /// is cleared when the organ system or simple finding changes.
        /// </summary>
        private List<ExtendedFindingData> _extendedFindings = new List<ExtendedFindingData>();
        /// <summary>
        /// A new diagnosis defaults to today.
        /// </summary>
        private DateTime _diagnosisDate = DateTime.Today;
        private string _selectedOrganSystemText;
        private string _selectedSimpleFindingText;
        private bool _isAntibiogrammed;
        private string _veterinaryName;
        private string _remarks;
        /// <summary>
        /// Kept as AsyncCommand fields so RaiseCanExecuteChanged can be called on them without a
        /// cast.
        /// </summary>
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
            // Enabled only once the organ system code matches a loaded organ system.
            SelectSimpleFindingCommand = new AsyncCommand(OnSelectSimpleFindingAsync, _ => OrganSystem != null);
            // Sends each location of the current organ system as an item, ticked if its code is
            // already chosen. The flag tells the page whether the location kind is
            // musculoskeletal.
            FindingLocationVisibilityCommand = new AsyncCommand(() => _navigator.GoToAsync("Page-FindingLocationSelection",
                new FindingLocationSelectionNavParam(OrganSystem.FindingLocations.Select(l => new FindingLocationItemViewModel(l.Code, l.Description, _findingLocationCodes.Contains(l.Code))).ToList(),
                    OrganSystem.FindingLocationKind == FindingLocationKind.Musculoskeletal)));
            // Sends the simple finding's extended findings as groups, pre-ticked from
            // _extendedFindings.
            ExtendedFindingVisibilityCommand = new AsyncCommand(() => _navigator.GoToAsync("Page-ExtendedFindingSelection",
                new ExtendedFindingSelectionNavParam(SimpleFinding.ExtendedFindings.Select(ExtendedFindingGroupOf).ToList())));
            // Saving needs only an organ system code; SaveAsync sends 0 as the simple finding code
            // when none is picked.
            _saveDiagnosisCommand = new AsyncCommand(() => _taskHandler.RunSafeAsync(SaveAsync(), Localized.titleTreatmentRegistry, Localized.waitMsgDiagnosisLoading),
                _ => _organSystemCode.HasValue);
            // Delete and the step to medication need a registered diagnosis, which a new one
            // becomes after its first save.
            DeleteDiagnosisCommand = new AsyncCommand(() => _taskHandler.RunSafeAsync(DeleteAsync(), Localized.titleTreatmentRegistry, Localized.msgWait),
                _ => _diagnosis != null);
            CancelDiagnosisCommand = new AsyncCommand(() => _navigator.GoBackAsync());
            _proceedToMedicationCommand = new AsyncCommand(
                () => _navigator.GoToAsync("Page-MedicationList", new Tuple<AnimalData, SubjectDiagnosisData>(_animal, _diagnosis)), _ => _diagnosis != null);
            // The selection pages send their confirmed choices back through these two messages,
            // and the handlers replace the held selections.
            messageHub.Subscribe<ConfirmedFindingLocationsMessage>(OnFindingLocationsConfirmedAsync);
            messageHub.Subscribe<ConfirmedExtendedFindingsMessage>(OnExtendedFindingsConfirmedAsync);
        }

        public virtual string EarTagNumber => _animal?.EarTagNumber;

        public virtual string Name => _animal?.Name;

        /// <summary>
        /// Together with MaxDiagnosisDate this bounds the picker from 1 January 1980 up to today,
        /// so no future date can be chosen.
        /// </summary>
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

        /// <summary>"Finding location: Front left, Rear right"; the caption alone while none is chosen.</summary>
        public virtual string SelectedFindingLocationsInfo => Info(Localized.lblFindingLocation,
            OrganSystem?.FindingLocations.Where(l => _findingLocationCodes.Contains(l.Code)).Select(l => l.Description));

        /// <summary>"Extended finding: 1 Milk appearance (Flakes, Watery)"; the caption alone while none is chosen.</summary>
        public virtual string SelectedExtendedFindingInfo => Info(Localized.lblExtendedFinding,
            SimpleFinding?.ExtendedFindings.Select(ExtendedFindingGroupOf).Where(g => g.IsSelectedExtendedFinding)
                .Select(g => g.ExtendedFindingValue + Info("", g.Where(d => d.IsSelectedFindingDetail).Select(d => d.FindingDetailValue), " ({0})")));

        // FontAwesome's chevron-right: the row opens the selection page.
        public virtual string FindingLocationIcon => "\uf054";

        public virtual string ExtendedFindingIcon => "\uf054";

        /// <summary>
        /// False both while no organ system is chosen and when the chosen one has no locations.
        /// </summary>
        public virtual bool IsFindingLocationListVisible => OrganSystem?.FindingLocations.Any() == true;

        public virtual bool IsExtendedFindingListVisible => SimpleFinding?.ExtendedFindings.Any() == true;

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

        /// <summary>
        /// Mirrors the delete command's predicate and is refreshed by RaiseAllPropertyChanged after
        /// a save.
        /// </summary>
        public virtual bool IsDeleteDiagnosisCommandAccessible => _diagnosis != null;

        public virtual ICommand SelectOrganSystemCommand { get; }

        public virtual ICommand SelectSimpleFindingCommand { get; }

        public virtual ICommand FindingLocationVisibilityCommand { get; }

        public virtual ICommand ExtendedFindingVisibilityCommand { get; }

        public virtual ICommand SaveDiagnosisCommand => _saveDiagnosisCommand;

        public virtual ICommand DeleteDiagnosisCommand { get; }

        public virtual ICommand CancelDiagnosisCommand { get; }

        public virtual ICommand ProceedToMedicationCommand => _proceedToMedicationCommand;

        /// <summary>
        /// Only the first element of the params array is used, and a new diagnosis starts with
        /// null.
        /// </summary>
        public virtual Task InitializeAsync(params AnimalData[] param) => LoadAsync(param[0], null);

        /// <summary>
        /// Item1 is the animal; Item2 is the registered diagnosis to show.
        /// </summary>
        public virtual Task InitializeAsync(params Tuple<AnimalData, SubjectDiagnosisData>[] param) => LoadAsync(param[0].Item1, param[0].Item2);

        protected virtual async Task LoadAsync(AnimalData animal, SubjectDiagnosisData diagnosis)
        {
            _animal = animal;
            _diagnosis = diagnosis;
            // Loaded before the diagnosis is copied, because the text lookups below search this
            // list.
            _organSystems = (await _manager.GetOrganSystemsAsync()).ToList();
            if (diagnosis != null)
            {
                // The fields are written directly instead of through the setters, and the notices
                // are raised once at the end.
                _diagnosisDate = diagnosis.DateOfDiagnosis;
                _organSystemCode = diagnosis.OrganSystemCode;
                _selectedOrganSystemText = _organSystems.FirstOrDefault(o => o.Code == diagnosis.OrganSystemCode)?.Description;
                _simpleFindingCode = diagnosis.SimpleFindingCode;
                // SimpleFinding reads both _organSystemCode and _simpleFindingCode, so both must
                // be set before this line.
                _selectedSimpleFindingText = SimpleFinding?.Description;
                // Null lists in the diagnosis become empty lists.
                _findingLocationCodes = diagnosis.FindingLocationCodes?.ToList() ?? new List<int>();
                _extendedFindings = diagnosis.ExtendedFindings?.ToList() ?? new List<ExtendedFindingData>();
                _isAntibiogrammed = diagnosis.IsAntibiogrammed;
                _veterinaryName = diagnosis.VeterinaryName;
                _remarks = diagnosis.Remarks;
            }
            RaiseAllPropertyChanged();
            RaiseCanExecuteChanged();
        }

        protected virtual Task OnSelectOrganSystemAsync()
        {
            // The action sheet gets each organ system's description mapped to its code, plus the
            // current code. The callback runs when a code is picked.
            _dialog.ShowEnumActionSheet(_organSystems.ToDictionary(o => o.Description, o => o.Code), VALMELIN.Localizations.Localized.btnCancel, code =>
            {
                // Another organ system has other findings: those chosen for the last one are dropped.
                if (code != _organSystemCode)
                {
                    _simpleFindingCode = null;
                    _selectedSimpleFindingText = null;
                    _findingLocationCodes = new List<int>();
                    _extendedFindings = new List<ExtendedFindingData>();
                }
                // Picking the code already set, for example 2 again, keeps every dependent choice
                // and only refreshes the text.
                _organSystemCode = code;
                _selectedOrganSystemText = OrganSystem.Description;
                RaiseAllPropertyChanged();
                // Can-execute is refreshed because the organ system code gates saving and the
                // simple finding choice.
                RaiseCanExecuteChanged();
            }, _organSystemCode);
            return Task.CompletedTask;
        }

        protected virtual Task OnSelectSimpleFindingAsync()
        {
            // Offers the current organ system's simple findings. The command's predicate ensures
            // that an organ system exists.
            _dialog.ShowEnumActionSheet(OrganSystem.SimpleFindings.ToDictionary(f => f.Description, f => f.Code), VALMELIN.Localizations.Localized.btnCancel, code =>
            {
                // A different simple finding has other extended findings, so those are dropped.
                // The finding locations belong to the organ system and are kept.
                if (code != _simpleFindingCode)
                    _extendedFindings = new List<ExtendedFindingData>();
                _simpleFindingCode = code;
                _selectedSimpleFindingText = SimpleFinding.Description;
                RaiseAllPropertyChanged();
            }, _simpleFindingCode);
            return Task.CompletedTask;
        }

        protected virtual Task OnFindingLocationsConfirmedAsync(ConfirmedFindingLocationsMessage message)
        {
            // Only items still ticked on the page are kept, so an unticked location leaves the
            // selection.
            _findingLocationCodes = message.FindingLocationItemViewModels.Where(l => l.IsSelected).Select(l => l.Code).ToList();
            RaisePropertyChanged(nameof(SelectedFindingLocationsInfo));
            return Task.CompletedTask;
        }

        /// <summary>An extended finding counts as chosen when it is ticked or any of its details is.</summary>
        protected virtual Task OnExtendedFindingsConfirmedAsync(ConfirmedExtendedFindingsMessage message)
        {
            // Each chosen group keeps its code and only its ticked detail codes. A group with
            // details 4 and 7 where only 7 is ticked saves [7], and a group ticked without details
            // saves an empty list.
            _extendedFindings = message.ExtendedFindings.Where(g => g.IsSelectedExtendedFinding || g.Any(d => d.IsSelectedFindingDetail))
                .Select(g => new ExtendedFindingData
                {
                    ExtendedFindingCode = g.ExtendedFindingCode,
                    FindingDetailCodes = g.Where(d => d.IsSelectedFindingDetail).Select(d => d.FindingDetailCode).ToList()
                }).ToList();
            RaisePropertyChanged(nameof(SelectedExtendedFindingInfo));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Looked up on each read; it is null while no code is set or no loaded organ system has
        /// that code.
        /// </summary>
        private DiagnoseKeysOrganSystem OrganSystem => _organSystems.FirstOrDefault(o => o.Code == _organSystemCode);

        private DiagnoseKeysSimpleFinding SimpleFinding => OrganSystem?.SimpleFindings.FirstOrDefault(f => f.Code == _simpleFindingCode);

        /// <summary>An extended finding of the diagnosis keys with its details, ticked as the diagnosis holds them.</summary>
        private ExtendedFindingGroup ExtendedFindingGroupOf(DiagnoseKeysExtendedFinding extendedFinding)
        {
            // The group counts as chosen when _extendedFindings holds its code, even with no
            // detail codes.
            var chosen = _extendedFindings.FirstOrDefault(f => f.ExtendedFindingCode == extendedFinding.Code);
            var details = extendedFinding.FindingDetails.Select(d => new FindingDetailViewModel
            {
                FindingDetailCode = d.Code,
                FindingDetailValue = d.Description,
                IsSelectedFindingDetail = chosen?.FindingDetailCodes?.Contains(d.Code) == true
            });
            return new ExtendedFindingGroup(new ObservableCollection<FindingDetailViewModel>(details), extendedFinding.Code, extendedFinding.Description, chosen != null);
        }

        /// <summary>
        /// Returns the caption alone when the list is null or empty. Otherwise it appends the
        /// items, joined with commas, through the format, so "Loc" with A and B gives "Loc: A, B".
        /// </summary>
        private static string Info(string caption, IEnumerable<string> chosen, string format = ": {0}") =>
            chosen?.Any() == true ? caption + string.Format(format, string.Join(", ", chosen)) : caption;

        /// <summary>
        /// A new diagnosis is saved and then opened as the registered one, so its medication can
        /// follow; a registered one is updated.
        /// </summary>
        protected virtual async Task SaveAsync()
        {
            // A registered diagnosis is edited in place; a new one starts with the animal's ear
            // tag number.
            var data = _diagnosis ?? new SubjectDiagnosisData { EarTagNumber = _animal.EarTagNumber };
            data.DateOfDiagnosis = DiagnosisDate;
            data.OrganSystemCode = _organSystemCode.GetValueOrDefault();
            data.IsAntibiogrammed = IsAntibiogrammed;
            data.VeterinaryName = VeterinaryName;
            data.Remarks = Remarks;
            // Without a picked simple finding the value sent is 0.
            data.SimpleFindingCode = _simpleFindingCode.GetValueOrDefault();
            // The request carries the finding locations and extended findings as lists, empty when none are chosen.
            data.FindingLocationCodes = _findingLocationCodes.ToList();
            data.ExtendedFindings = _extendedFindings.ToList();
            if (_diagnosis == null)
            {
                // The id from the manager is stored on the data, which then becomes the registered
                // diagnosis, so a second save updates instead of creating again.
                data.DiagnosisId = await _manager.SaveDiagnosisAsync(data, _animal.EarTagNumber);
                _diagnosis = data;
            }
            else
            {
                await _manager.UpdateDiagnosisAsync(data, _animal.EarTagNumber);
            }
            // The notices refresh delete and medication, which depend on _diagnosis now being set.
            RaiseAllPropertyChanged();
            RaiseCanExecuteChanged();
        }

        protected virtual async Task DeleteAsync()
        {
            // Navigation happens only after the delete completes. An exception stops before going
            // back and reaches RunSafeAsync in the command.
            await _manager.DeleteDiagnosisAsync(_diagnosis, _animal.EarTagNumber);
            await _navigator.GoBackAsync();
        }

        protected virtual void RaiseCanExecuteChanged()
        {
            // Refreshes each command that has a can-execute predicate: save, simple finding,
            // delete and medication.
            _saveDiagnosisCommand.RaiseCanExecuteChanged();
            (SelectSimpleFindingCommand as AsyncCommand)?.RaiseCanExecuteChanged();
            (DeleteDiagnosisCommand as AsyncCommand)?.RaiseCanExecuteChanged();
            _proceedToMedicationCommand.RaiseCanExecuteChanged();
        }
    }
}
