/*
 * Drives a screen where a medicine is entered against an animal's diagnosis, either as a new entry
 * or by editing an existing one, and saved, updated or deleted through IOtherMedicineManager. One
 * of the two InitializeAsync overloads runs first and loads the animal, the diagnosis, the
 * compendium, the farm flag and the cattle age. A MedicineSelected message from the hub then fills
 * the form with suggested values from the chosen compendium entry. Editable fields re-evaluate the
 * save command as they change. The save, cancel and delete commands end by navigating back. Domain
 * errors show their own message and any other error shows a generic alert.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using static VALMELIN.Localizations.Localized;

// ReSharper disable once CheckNamespace
namespace IxnoVan.ViewModels
{
    /// <summary>
    /// The three-item tuple starts a new entry (SubjectOtherMedicine stays null), and the four-item
    /// tuple, which also carries a MedicationListItemData, opens an existing medication for
    /// editing. Each overload reads only the first element of its params array.
    /// </summary>
    public class OtherMedicineViewModel : ViewModels.ScViewModelBase,
                                          IInitializableAsync<Tuple<VALMELIN.Domain.DataObjects.AnimalData,
                                              SubjectDiagnosisData, IEnumerable<OtherMedicineData>>>,
                                          IInitializableAsync<Tuple<VALMELIN.Domain.DataObjects.AnimalData,
                                              SubjectDiagnosisData, MedicationListItemData, IEnumerable<OtherMedicineData>>>,
                                          IDisposable
    {
        /// <summary>
        /// Injected collaborators; only the manager is null-checked, so a missing manager fails at
        /// construction rather than later.
        /// </summary>
        readonly INamedNavigation               _navigator;
        readonly IDialog                        _dialog;
        readonly IMessageHub                    _messageHub;
        readonly IOtherMedicineManager          _manager;
        readonly IAccessValidityAwareHandler    _accessValidityAwareHandler;

        /// <summary>
        /// Created lazily by the command properties below, so they stay null until the view first
        /// reads them; setters therefore use ?. when re-evaluating the save command.
        /// </summary>
        AsyncCommand                            _searchMedicineCommand;
        AsyncCommand                            _saveMedicineCommand;
        AsyncCommand                            _cancelMedicineCommand;
        AsyncCommand                            _deleteMedicineCommand;
        
        DateTime                                _startDateOfMedication;
        string                                  _compendiumInfo;
        double                                  _milkWithdrawalTime;
        double                                  _meatWithdrawalTime;
        double                                  _organWithdrawalTime;
        double                                  _injectionPointWithdrawalTime;
        string                                  _remarks;
        string                                  _selectedMedicineText;
        string                                  _medQty;
        string                                  _selectedMedicineUnitText;
        string                                  _intervalOfAdministration;
        string                                  _numberOfTreatments;
        bool                                    _isDoubleWithdrawalTime;
        bool                                    _isCriticalAntibiotics;
        bool                                    _disposed;
        bool                                    _isNewAmountOfMedicine;
        bool                                    _isDeleteMedicineCommandVisible;
        bool                                    _isHusbandryBioFarm;
        bool                                    _isEditEnabled;
        string                                  _medicineSource;
        DateTime                                _minDateOfMedication;
        DateTime                                _maxDateOfMedication;

        public OtherMedicineViewModel(INamedNavigation navigator, IDialog dialog, IMessageHub messageHub, IOtherMedicineManager manager, VALMELIN.IOpenAuthValidationUiHelper openAuthValidationUiHelper, IAccessValidityAwareHandler accessValidityAwareHandler)
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _navigator                      = navigator;
            _dialog                         = dialog;
            _messageHub                     = messageHub;
            _manager                        = manager ?? throw new ArgumentNullException(nameof(manager));
            _accessValidityAwareHandler     = accessValidityAwareHandler;

            // The subscription keeps this instance reachable from the hub until Dispose
            // unsubscribes it.
            _messageHub.Subscribe<MedicineSelected>(OnMedicineSelectedAsync);
        }
        public virtual  SubjectDiagnosisData    SubjectDiagnosis           { get; private set; }
        public virtual  OtherMedicineData       SubjectOtherMedicine       { get; private set; }
        public virtual  long? SelectedMedicationId                { get; private set; }
        public virtual  string   SelectedMedicineCode             { get; private set; }
        protected virtual VALMELIN.Domain.DataObjects.AnimalData    AnimalInfo                        { get; private set; }
        protected virtual IEnumerable<CompendiumData> MedicalCompendium                 { get; private set; }
        protected virtual IEnumerable<OtherMedicineData> LastUsedMedicines                 { get; private set; }

        /// <summary>
        /// Editing is locked when there is no diagnosis or the diagnosis is three months or more in
        /// the past, measured against the current clock on every read.
        /// </summary>
        protected virtual bool IsReadOnly =>  SubjectDiagnosis is null || SubjectDiagnosis.DateOfDiagnosis <= DateTime.Now.AddMonths(-3);

        protected virtual CompendiumData SelectedCompendium { get; private set; }
        protected virtual int? CattleAge { get; private set; }

        /// <summary>
        /// Name and EarTagNumber have no setters, so SetAnimalInfo raises their change
        /// notifications after AnimalInfo is assigned.
        /// </summary>
        public virtual  string    Name                            => AnimalInfo.Name;
        public virtual  string    EarTagNumber                    => AnimalInfo.EarTagNumber;

        public virtual  string    SelectedMedicineText
        {
            get => _selectedMedicineText;
            // The save command's CanExecute depends on this text, so it is re-evaluated after each
            // change; MedQty, IntervalOfAdministration and MedicineSource do the same for the same
            // reason.
            set
            {
                Set(ref _selectedMedicineText, value); 
                _saveMedicineCommand?.RaiseCanExecuteChanged();
            }
        }
        public virtual  string    CompendiumInfo
        {
            get     => _compendiumInfo;
            set     => Set(ref _compendiumInfo, value);
        }
        public string MedQty 
        {
            get => _medQty;
            set
            {
                Set(ref _medQty, value);
                _saveMedicineCommand?.RaiseCanExecuteChanged();
            }
        }
        public virtual DateTime StartDateOfMedication
        {
            get => _startDateOfMedication;
            set
            {
                // Set(ref ...) is not used here so that OnStartDateOfMedicationChanged runs only
                // after a real change and after the notification is raised.
                if (value == _startDateOfMedication) return;
                _startDateOfMedication = value;
                RaisePropertyChanged(nameof(StartDateOfMedication));

                OnStartDateOfMedicationChanged();
            }
        }
        public virtual  DateTime    MinDateOfMedication
        {
            get => _minDateOfMedication;
            set => Set(ref _minDateOfMedication, value);
        }
        public virtual  DateTime    MaxDateOfMedication
        {
            get => _maxDateOfMedication;
            set => Set(ref _maxDateOfMedication, value);
        }
        public virtual  string    IntervalOfAdministration
        {
            get => _intervalOfAdministration;
            set
            {
                Set(ref _intervalOfAdministration, value);
                _saveMedicineCommand?.RaiseCanExecuteChanged();
            }
        }
        public virtual double      MilkWithdrawalTime
        {
            get => _milkWithdrawalTime;
            set => Set(ref _milkWithdrawalTime, value);
        }
        public virtual double      MeatWithdrawalTime
        {
            get => _meatWithdrawalTime;
            set => Set(ref _meatWithdrawalTime, value);
        }
        public virtual double      OrganWithdrawalTime
        {
            get => _organWithdrawalTime;
            set => Set(ref _organWithdrawalTime, value);
        }
        public virtual double      InjectionPointWithdrawalTime
        {
            get => _injectionPointWithdrawalTime;
            set => Set(ref _injectionPointWithdrawalTime, value);
        }
        public virtual bool      IsDoubleWithdrawalTime
        {
            get => _isDoubleWithdrawalTime;
            set => Set(ref _isDoubleWithdrawalTime, value);
        }
        public virtual bool      IsCriticalAntibiotics
        {
            get => _isCriticalAntibiotics;
            set => Set(ref _isCriticalAntibiotics, value);
        }
        public virtual string      Remarks
        {
            get => _remarks;
            set => Set(ref _remarks, value);
        }
        public virtual bool      IsNewAmountOfMedicine
        {
            get => _isNewAmountOfMedicine;
            set => Set(ref _isNewAmountOfMedicine, value);
        }
        public virtual bool      IsDeleteMedicineCommandVisible
        {
            get => _isDeleteMedicineCommandVisible;
            set => Set(ref _isDeleteMedicineCommandVisible, value);
        }
        public virtual string      SelectedMedicineUnitText
        {
            get => _selectedMedicineUnitText;
            set => Set(ref _selectedMedicineUnitText, value);
        }
        public virtual ICommand   SearchMedicineCommand       => _searchMedicineCommand      ??= new AsyncCommand(OnSearchMedicineAsync, CanSearchMedicine);
        public virtual ICommand   SaveMedicineCommand         => _saveMedicineCommand        ??= new AsyncCommand(OnSaveMedicineAsync, CanSaveMedication);
        public virtual ICommand   CancelMedicineCommand       => _cancelMedicineCommand      ??= new AsyncCommand(OnCancelMedicineAsync, CanCancelMedicine);
        public virtual ICommand   DeleteMedicineCommand       => _deleteMedicineCommand      ??= new AsyncCommand(OnDeleteMedicineAsync, CanDeleteMedicine);
        public virtual bool      IsEditEnabled                 
        { 
            get => _isEditEnabled;
            set => Set(ref _isEditEnabled, value);
        }
        public virtual bool      IsHusbandryBioFarm                 
        { 
            get => _isHusbandryBioFarm;
            set => Set(ref _isHusbandryBioFarm, value);
        }
        public virtual string      NumberOfTreatments                 
        { 
            get => _numberOfTreatments;
            set => Set(ref _numberOfTreatments, value);
        }

        public virtual string MedicineSource
        {
            get => _medicineSource;
            set
            {
                Set(ref _medicineSource, value);
                _saveMedicineCommand?.RaiseCanExecuteChanged();
            }
        }
        public void            Dispose()
        {
            // The flag makes a second Dispose call a no-op instead of unsubscribing again.
            if (_disposed) return;
            
            _disposed = true;
            _messageHub.Unsubscribe<MedicineSelected>(this);
        }

        protected virtual async Task OnMedicineSelectedAsync(MedicineSelected arg)
        {
            // Messages without a compendium entry are ignored and leave the form unchanged.
            if (arg?.Compendium is null) return;
            
            SelectedCompendium = arg.Compendium;
            SelectedMedicineText = SelectedCompendium.MedicineName;

            // The medicine source is reset to the last persisted source each time a medicine is
            // picked, overwriting what the user had typed.
            MedicineSource = await _manager.GetLastPersistentMedicineSourceAsync();

            int? recommendedTreatmentInterval = SelectedCompendium.RecommendedHourInterval;
            
            MedQty = ComputeMedicineAmount(SelectedCompendium).ToString(Localized.Culture);
            SelectedMedicineUnitText = SelectedCompendium.MedicineUnit;
            // Resetting the start date to the diagnosis date also recomputes the allowed date
            // range through the StartDateOfMedication setter.
            StartDateOfMedication = SubjectDiagnosis.DateOfDiagnosis;
            NumberOfTreatments = SelectedCompendium.RecommendedNumberOfTreatments?.ToString();
            // Interval rules: with one recommended treatment the interval is copied as is, so a
            // recommended 0 shows as "0"; otherwise 0 becomes an empty field and any other value
            // is copied, for example 3 treatments and 12 hours gives "12". A null interval with
            // more than one treatment leaves the field null.
            if (SelectedCompendium.RecommendedNumberOfTreatments == 1 && recommendedTreatmentInterval is not null)
            {
                IntervalOfAdministration = recommendedTreatmentInterval.ToString();
            }
            else if (recommendedTreatmentInterval == 0)
            {
                IntervalOfAdministration = String.Empty;
            }
            else
            {
                IntervalOfAdministration = recommendedTreatmentInterval?.ToString();
            }
            
            // Uses the bio-farm flag loaded during initialization, so each positive time is
            // doubled on such farms, for example 5 becomes 10.
            MilkWithdrawalTime       = CalculateWithdrawalTime(SelectedCompendium.MilkWithdrawalTime, _isHusbandryBioFarm);
            MeatWithdrawalTime       = CalculateWithdrawalTime(SelectedCompendium.MeatWithdrawalTime, _isHusbandryBioFarm);
            OrganWithdrawalTime      = CalculateWithdrawalTime(SelectedCompendium.OrganWithdrawalTime, _isHusbandryBioFarm);
            InjectionPointWithdrawalTime = CalculateWithdrawalTime(SelectedCompendium.InjectionPointWithdrawalTime, _isHusbandryBioFarm);
            
            SelectedMedicineCode = SelectedCompendium.MedicineCode;

            _saveMedicineCommand?.RaiseCanExecuteChanged();
            // An empty property name notifies bindings that all properties may have changed,
            // covering fields whose setters did not raise individually.
            RaisePropertyChanged(string.Empty);

            await Task.CompletedTask;
        }

        /// <summary>
        /// Suggests a dose from the compendium's base amount and calculation base, then rounds to
        /// one decimal with midpoints away from zero, so 2.25 becomes 2.3. Unknown bases, and
        /// QUARTER when the diagnosis organ system code is not 2, give 0.
        /// </summary>
        protected virtual double ComputeMedicineAmount(CompendiumData compendium)
        {
            // Estimates weight in kilograms from age in days. Up to 730 days it adds 25.42 per
            // rounded month to 40, so 365 days gives 12 months and 40 + 305.04, rounded to 345.
            // From 731 to 1095 days it adds 4.16 per month to 650, so 900 days gives 6 months and
            // 674.96, rounded to 675. Above 1095 days it is fixed at 700.
            double GetWeight(int age)
            {
                if (age <= 730)
                {
                    return Math.Round(40 + Math.Round(age / 30.416, 0) * 25.42, 0);
                }

                if (age is > 730 and <= 1095)
                {
                    return Math.Round(650 + (Math.Round((age - 730) / 30.416, 0)) * 4.16, 0);
                }

                if (age <= 1095)
                {
                    return 0;
                }

                return 700;
            }

            double amount = 0;
            var baseAmount = compendium.RecommendedBaseAmount ?? 0;

            // The calculation base is compared after upper-casing and trimming, so " kg " matches
            // the KG case.
            switch (compendium.MedicineAmountCalculationBase.ToUpper().Trim())
            {
                case "ANIMAL":
                    amount = baseAmount;
                    break;
                
                case "KG":
                    // Per-kilogram dosing multiplies by the estimated weight; an unknown age
                    // counts as 0 days, giving 40 kg. For example, 0.5 per kg at 365 days gives
                    // 172.5.
                    amount = baseAmount * GetWeight(CattleAge ?? 0);
                    break;

                // Quarter dosing multiplies by the number of finding locations on the diagnosis,
                // so 10 per quarter with 3 locations gives 30; missing locations give 0.
                case "QUARTER" when SubjectDiagnosis.OrganSystemCode == 2:
                    var organSystemLocationCodesCount = SubjectDiagnosis.FindingLocationCodes?.Count() ?? 0;
                    amount = baseAmount * organSystemLocationCodesCount;
                    break;
            }

            return Math.Round(amount, 1, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Parses the typed quantity allowing only a decimal point, with no sign or group
        /// separators, so "-1" or "1,000" yield 0, which CanSaveMedication rejects because it
        /// requires more than 0.
        /// </summary>
        protected virtual double GetMedicineQuantity()
        {
            if (double.TryParse(_medQty, NumberStyles.AllowDecimalPoint, CultureInfo.DefaultThreadCurrentCulture,
                out var qty))
                return qty;
            return 0;
        }

        /// <summary>
        /// Matches only on medicine code. A null compendium or medicine counts as not found, which
        /// disables editing in the edit initialization.
        /// </summary>
        protected virtual bool IsOtherMedInCompendium(IEnumerable<CompendiumData> compendium ,OtherMedicineData otherMedicine)
        {
            if(otherMedicine != null && compendium != null)
                return compendium.Select(comp => comp.MedicineCode).Contains(otherMedicine.MedicineCode);
            return false;
        }

        /// <summary>
        /// The range is always anchored to the diagnosis date, not to the chosen start date: from
        /// the diagnosis day to 30 days after it. Without a diagnosis the previous range stays.
        /// </summary>
        protected virtual void OnStartDateOfMedicationChanged()
        {
            if (SubjectDiagnosis is null) return;

            var diagnosisDate      = SubjectDiagnosis.DateOfDiagnosis;
            MinDateOfMedication    = diagnosisDate;
            MaxDateOfMedication    = diagnosisDate.AddDays(30);
        }
        /// <summary>
        /// Deletion is allowed whenever the diagnosis is editable; the handler itself does nothing
        /// unless a medication id was loaded by the edit initialization.
        /// </summary>
        protected virtual bool      CanDeleteMedicine(object arg) => !IsReadOnly;
        protected virtual async Task OnDeleteMedicineAsync(object arg)
        {
            if (SelectedMedicationId.HasValue)
            {
                var medicationId = SelectedMedicationId.Value;
                var msg   = Localized.msgAlertDeleteOtherMedicine;
                var title = Localized.titleOtherMedicine;


                // The dialog takes a callback, so this method returns before the user answers; the
                // delete, the navigation and any error alert all happen inside the callback.
                _dialog.ShowConfirmDialog(msg, title, btnCancel, btnOK, async isOk => {

                    if (!isOk) return;
                    try
                    {
                        // Any wait dialog still open is hidden before a new one is shown, and each
                        // outcome below hides it again before navigating or alerting.
                        _dialog.HideWaitDialog();
                        _dialog.ShowWaitDialog(Localized.waitMsgDeletingOtherMedicine);

                        // The delete is keyed by ear tag, diagnosis id and the medication id
                        // captured before the dialog opened.
                        await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _manager.DeleteMedicineAsync(EarTagNumber, SubjectDiagnosis.DiagnosisId, medicationId), true);
                        
                        _dialog.HideWaitDialog();
                        await _navigator.GoBackAsync();
                    }
                    catch (Taldara.Components.Exceptions.DomainException e)
                    {
                        _dialog.HideWaitDialog();
                        await this._dialog.ShowAlertDialogAsync(e.Message, Localized.titleOtherMedicine);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                        _dialog.HideWaitDialog();
                        await this._dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleOtherMedicine);
                    }
                });
            }
            await Task.FromResult(false);
        }

        protected virtual bool  CanCancelMedicine(object arg) => true;
        protected virtual async Task OnCancelMedicineAsync(object arg)
        {
            // Confirmation is only asked when the form is editable and has unsaved changes;
            // otherwise the user goes straight back. Navigation happens inside the callback only
            // when the user confirms.
            if (!IsReadOnly && AnyUnsavedData())
            {
                var msg   = Localized.msgAlertMessageUnsavedDiagnosisData;
                var title = Localized.titleOtherMedicine;

                _dialog.ShowConfirmDialog(msg, title, btnCancel, btnOK, async (isOk) =>
                {
                    if (isOk)
                    {
                        await this._navigator.GoBackAsync();
                    }
                });
                return;
            }
            await this._navigator.GoBackAsync();
        }
        protected virtual bool  AnyUnsavedData() => this.AnyUnsavedChanges();

        /// <summary>
        /// Saving needs an editable diagnosis, editing enabled, a medicine name or code, a quantity
        /// above 0, a medicine source and an interval that parses as a whole number, so "12" passes
        /// and "12.5" or an empty interval fail.
        /// </summary>
        protected virtual bool  CanSaveMedication(object arg)
        {
            if (IsReadOnly) return false;
            if (!_isEditEnabled) return false;
            var isValidated = (SelectedMedicineText.IsValidString() || SelectedMedicineCode.IsValidString()) && GetMedicineQuantity() > 0 &&
                             IntervalOfAdministration.IsValidString() && MedicineSource.IsValidString();

            if (isValidated)
            {
                return int.TryParse(IntervalOfAdministration, out int intInterval);
            }

            return false;
        }
        protected virtual async Task OnSaveMedicineAsync(object arg)
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.waitMsgSavingOtherMedicine);

            try
            {
                var medication = this.CreateOtherMedicine();
                // A null SubjectOtherMedicine marks a new entry, which is saved; otherwise the
                // built medication replaces the subject and is sent as an update for the same ear
                // tag.
                if (SubjectOtherMedicine == null)
                {
                    _ = await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _manager.SaveMedicineAsync(medication, this.AnimalInfo.EarTagNumber), true);
                }
                else
                {
                    SubjectOtherMedicine = medication;
                    await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _manager.UpdateMedicineAsync(SubjectOtherMedicine, AnimalInfo.EarTagNumber), true);
                }
                _dialog.HideWaitDialog();
                // Navigation back happens only after a successful save or update; on failure the
                // user stays on the form with the entered values.
                await _navigator.GoBackAsync();
            }
            catch (Taldara.Components.Exceptions.DomainException e)
            {
                _dialog.HideWaitDialog();
                await this._dialog.ShowAlertDialogAsync(e.Message, Localized.titleOtherMedicine);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                _dialog.HideWaitDialog();
                await this._dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleOtherMedicine);
            }
        }
        protected virtual bool  CanSearchMedicine(object arg) => true;
        protected virtual async Task OnSearchMedicineAsync(object arg)
        {
            // Passes the loaded compendium to the search page; a pick there comes back through the
            // MedicineSelected subscription.
            await _navigator.GoToAsync("Page-SearchMedicineList", MedicalCompendium);
        }

        public virtual async Task InitializeAsync(params Tuple<VALMELIN.Domain.DataObjects.AnimalData, SubjectDiagnosisData, IEnumerable<OtherMedicineData>>[] param)
        {
            // A null array or null first element leaves the view model uninitialized without any
            // dialog.
            if (param?[0] is null) return;

            try
            {
                var arg = param[0];

                AnimalInfo = arg.Item1;
                // The diagnosis must be set before the start date so that the start-date setter
                // can compute the allowed range from it.
                SubjectDiagnosis = arg.Item2;
                LastUsedMedicines = arg.Item3;

                SetAnimalInfo();
                StartDateOfMedication = SubjectDiagnosis.DateOfDiagnosis;
                // Clearing the subject makes a later save create a new record rather than update
                // one.
                SubjectOtherMedicine = null;
                
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(String.Empty);

                // Each remote call goes through the access-validity handler; the compendium is
                // needed by the search page and the farm flag and age feed later dose and
                // withdrawal calculations.
                MedicalCompendium = await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _manager.GetCompendiumAsync(), true);
                IsHusbandryBioFarm = await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _manager.IsHusbandryBioFarmAsync(), true);
                CattleAge = await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _manager.GetCattleAgeAsync(AnimalInfo.EarTagNumber), true);
                MedicineSource = await _manager.GetLastPersistentMedicineSourceAsync();
                
                _dialog.HideWaitDialog();

                // Bio farms start with double withdrawal time switched on, matching the doubling
                // applied when a medicine is picked.
                IsDoubleWithdrawalTime = _isHusbandryBioFarm;
                IsEditEnabled = !IsReadOnly;
            }
            catch (Taldara.Components.Exceptions.DomainException e)
            {
                _dialog.HideWaitDialog();
                await this._dialog.ShowAlertDialogAsync(e.Message, Localized.titleOtherMedicine);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                _dialog.HideWaitDialog();
                await this._dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleOtherMedicine);
            }
        }
        public virtual async Task InitializeAsync(params Tuple<VALMELIN.Domain.DataObjects.AnimalData, SubjectDiagnosisData, MedicationListItemData, IEnumerable<OtherMedicineData>>[] param)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(String.Empty);

                // A missing first element or animal throws here, which the generic catch turns
                // into the unknown-error alert.
                AnimalInfo = param?[0]?.Item1 ?? throw new ArgumentNullException(nameof(param));
                SubjectDiagnosis = param[0].Item2;
                var medicationListItem = param[0].Item3;
                LastUsedMedicines = param[0].Item4;

                SetAnimalInfo();

                MedicalCompendium = await this._accessValidityAwareHandler.AccessValidityAwareAsync(() => this._manager.GetCompendiumAsync(), true);

                // The compendium is materialized once and reused for filling the form and for the
                // membership check.
                var medicalCompendium = MedicalCompendium.ToList();
                SetSubjectMedicineForEditing(medicalCompendium, medicationListItem);

                // The source stored with the existing medication overrides any last persisted
                // source.
                this.MedicineSource = medicationListItem.MedicineSource;
                var isValidSubjectMedicine = this.IsOtherMedInCompendium(medicalCompendium, SubjectOtherMedicine);

                // Editing starts enabled unless the diagnosis is read-only and the medicine is in
                // the compendium; a medicine missing from the compendium disables editing further
                // below.
                this.IsEditEnabled = !this.IsReadOnly || !isValidSubjectMedicine;
                
                IsNewAmountOfMedicine = false;
                // Only the edit path shows the delete button and turns off the new-amount flag.
                IsDeleteMedicineCommandVisible = true;

                IsHusbandryBioFarm = await this._accessValidityAwareHandler.AccessValidityAwareAsync(() => this._manager.IsHusbandryBioFarmAsync(), true);
                IsDoubleWithdrawalTime = IsHusbandryBioFarm;

                this.CattleAge = await this._accessValidityAwareHandler.AccessValidityAwareAsync(() => this._manager.GetCattleAgeAsync(this.AnimalInfo.EarTagNumber), true);

                _dialog.HideWaitDialog();

                // A medicine whose code is not in the current compendium is shown but locked, and
                // the user is told why.
                if (!isValidSubjectMedicine)
                {
                    IsEditEnabled = false;
                    _dialog.HideWaitDialog();
                    await _dialog.ShowAlertDialogAsync(Localized.msgUnknownOtherMedicine, Localized.titleOtherMedicine);
                }

                // IsEditEnabled has no re-evaluation in its setter, so the save command is
                // refreshed once after all fields and flags are set.
                _saveMedicineCommand?.RaiseCanExecuteChanged();
                medicationListItem = null;
            }
            catch (Taldara.Components.Exceptions.DomainException e)
            {
                _dialog.HideWaitDialog();
                await this._dialog.ShowAlertDialogAsync(e.Message, Localized.titleOtherMedicine);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                _dialog.HideWaitDialog();
                await this._dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleOtherMedicine);
            }
        }
        /// <summary>
        /// Only raises notifications; the values themselves come from AnimalInfo, which must
        /// already be assigned.
        /// </summary>
        protected virtual void      SetAnimalInfo()
        {
            RaisePropertyChanged(nameof(Name));
            RaisePropertyChanged(nameof(EarTagNumber));
        }
        /// <summary>
        /// Copies an existing medication into the form fields. Blank names fall back to the code,
        /// and blank units fall back to the compendium entry, then to empty. An unparseable start
        /// date falls back to the diagnosis date, then to the current time. Zero interval or
        /// treatment counts are shown as empty fields.
        /// </summary>
        protected void SetSubjectMedicineForEditing(IEnumerable<CompendiumData> medicalCompendium, MedicationListItemData medicationListItem)
        {
            SubjectOtherMedicine = ViewModelExtensions.CreateOtherMedicineFromMedication(medicationListItem);
            SelectedMedicationId = medicationListItem.MedicationId;

            SelectedMedicineText = !string.IsNullOrEmpty(SubjectOtherMedicine.MedicineName)
                                       ? SubjectOtherMedicine.MedicineName
                                       : SubjectOtherMedicine.MedicineCode;

            var compendiumList = medicalCompendium.ToList();

            SelectedMedicineUnitText = !string.IsNullOrEmpty(SubjectOtherMedicine.MedicineUnit)
                                           ? SubjectOtherMedicine.MedicineUnit
                                           : GetMedicineUnitFromCompendium(compendiumList, SubjectOtherMedicine.MedicineCode);

            // The quantity is written with the localized culture, the same way as a suggested
            // amount.
            MedQty = SubjectOtherMedicine.MedicineAmount.ToString(Localized.Culture);
            StartDateOfMedication = DateTime.TryParse(SubjectOtherMedicine.StartDateOfMedication, out var date)
                                        ? date
                                        : SubjectDiagnosis?.DateOfDiagnosis ?? DateTime.Now;

            IntervalOfAdministration = SubjectOtherMedicine.TreatmentInterval == 0
                                           ? string.Empty
                                           : SubjectOtherMedicine.TreatmentInterval.ToString();
            NumberOfTreatments = SubjectOtherMedicine.NumberOfTreatments == 0
                                     ? string.Empty
                                     : SubjectOtherMedicine.NumberOfTreatments.ToString();

            MilkWithdrawalTime = SubjectOtherMedicine.MilkWithdrawalTime;
            MeatWithdrawalTime = SubjectOtherMedicine.MeatWithdrawalTime;
            OrganWithdrawalTime = SubjectOtherMedicine.OrganWithdrawalTime;
            InjectionPointWithdrawalTime = SubjectOtherMedicine.InjectionPointWithdrawalTime;
            IsDoubleWithdrawalTime = SubjectOtherMedicine.IsDoubleWithdrawalTime;
            IsCriticalAntibiotics = SubjectOtherMedicine.IsCriticalAntibiotics;
            Remarks = SubjectOtherMedicine.Remarks;
            // The code is taken from the list item rather than from the converted subject.
            SelectedMedicineCode = medicationListItem.MedicineCode;
        }
        /// <summary>
        /// Looks up the first entry with the given code and formats its suggested dose with the
        /// localized culture; no match gives an empty string.
        /// </summary>
        protected virtual string    GetMedicineAmountFromCompendium(IEnumerable<CompendiumData> medicalCompendium, string medicineCode)
        {
            var compendiumData = medicalCompendium.FirstOrDefault(datum => datum.MedicineCode == medicineCode);
            return compendiumData is null ? string.Empty : ComputeMedicineAmount(compendiumData).ToString(Localized.Culture);
        }

        protected virtual string    GetMedicineUnitFromCompendium(IEnumerable<CompendiumData> medicalCompendium, string medicineCode)
        {
            // A null list, no matching code or a null unit all give an empty string.
            return medicalCompendium?.FirstOrDefault(comp => comp.MedicineCode == medicineCode)?.MedicineUnit ?? string.Empty;
        }

        /// <summary>
        /// Non-positive times become 0 and are never doubled; positive times are doubled on bio
        /// farms and returned unchanged otherwise.
        /// </summary>
        internal static double CalculateWithdrawalTime(double withdrawalTime, bool isHusbandryBioFarm)
        {
            if (withdrawalTime <= 0)
            {
                return 0;
            }

            if (isHusbandryBioFarm)
            {
                return withdrawalTime * 2;
            }

            return withdrawalTime;
        }
    }
}
