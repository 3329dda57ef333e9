using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Utilities;
using VALMELIN;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Represents the other medicine view model.
    /// </summary>
    public class StockMedicationViewModel : ScViewModelBase, IDisposable,
                                            IInitializableAsync<Tuple<AnimalData, SubjectDiagnosisData, IEnumerable<StockMedicationListItemData>>>,
                                            IInitializableAsync<Tuple<AnimalData, StockMedicationData, SubjectDiagnosisData>>
    {
        /// <summary>
        /// The dialog.
        /// </summary>
        private readonly IDialog _dialog;

        /// <summary>
        /// The exception thrower util.
        /// </summary>
        private readonly IExceptionThrowerUtil _exceptionThrowerUtil;

        /// <summary>
        /// The other medicine manager.
        /// </summary>
        private readonly IStockMedicationManager _manager;

        /// <summary>
        /// The message hub.
        /// </summary>
        private readonly IMessageHub _messageHub;

        /// <summary>
        /// The navigator.
        /// </summary>
        private readonly INamedNavigation _navigator;

        /// <summary>
        /// The cancel medicine command
        /// </summary>
        private AsyncCommand _cancelMedicineCommand;

        /// <summary>
        /// The save medicine command
        /// </summary>
        private AsyncCommand _saveMedicineCommand;

        /// <summary>
        /// The select medicine command
        /// </summary>
        private AsyncCommand _selectMedicineCommand;

        /// <summary>
        /// The start treatment date
        /// </summary>
        private DateTime _startDateOfMedication;

        /// <summary>
        /// The injection point withdrawal time
        /// </summary>
        private double _injectionPointWithdrawalTime;

        /// <summary>
        /// The meat withdrawal time
        /// </summary>
        private double _meatWithdrawalTime;

        /// <summary>
        /// The milk withdrawal time
        /// </summary>
        private double _milkWithdrawalTime;

        /// <summary>
        /// The organ withdrawal time
        /// </summary>
        private double _organWithdrawalTime;

        /// <summary>
        /// The remarks
        /// </summary>
        private string _remarks;

        /// <summary>
        /// The selected medicine text
        /// </summary>
        private string _selectedMedicineText;

        /// <summary>
        /// The medicine qty
        /// </summary>
        private string _medicineQty;

        /// <summary>
        /// The selected medicine unit text
        /// </summary>
        private string _selectedMedicineUnitText;

        /// <summary>
        /// The interval of administration
        /// </summary>
        private string _intervalOfAdministration;

        /// <summary>
        /// The number of treatments
        /// </summary>
        private string _numberOfTreatments;

        private bool _isDoubleWithdrawalTime;
        private bool _isCriticalAntibiotics;
        private bool _disposed;
        private bool _isHusbandryBioFarm;
        private long? _medicineFromStockCode;
        private string _medicineSource;
        private DateTime _minDateOfMedication;
        private DateTime _maxDateOfMedication;
        protected virtual IEnumerable<StockMedicationListItemData> StockMedicines { get; set; }
				= new List<StockMedicationListItemData>();


        /// <summary>
        /// Initializes a new instance of the <see cref="StockMedicationViewModel" /> class.
        /// </summary>
        /// <param name="navigator">The navigator.</param>
        /// <param name="dialog">The dialog.</param>
        /// <param name="exceptionThrowerUtil">The exception thrower util.</param>
        /// <param name="messageHub">The message hub.</param>
        /// <param name="manager">The "other" medicine manager.</param>
        /// <param name="openAuthValidationUiHelper">The open authentication validation UI helper.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// A required dependency is null.
        /// </exception>
        public StockMedicationViewModel(INamedNavigation navigator, IDialog dialog,
                                  IExceptionThrowerUtil exceptionThrowerUtil,
                                  IMessageHub messageHub, IStockMedicationManager manager,
                                  VALMELIN.IOpenAuthValidationUiHelper openAuthValidationUiHelper)
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            if (dialog == null)
            {
                throw new ArgumentNullException("dialog");
            }
            if (exceptionThrowerUtil == null)
            {
                throw new ArgumentNullException("exceptionThrowerUtil");
            }

            if (messageHub == null)
            {
                throw new ArgumentNullException("messageHub");
            }
            if (navigator == null)
            {
                throw new ArgumentNullException("navigator");
            }
            if (manager == null)
            {
                throw new ArgumentNullException("manager");
            }

            _dialog = dialog;
            _exceptionThrowerUtil = exceptionThrowerUtil;
            _messageHub = messageHub;
            _navigator = navigator;
            _manager = manager;

            // The hub holds a subscription to this instance until Dispose is called. Until then,
            // every MedicineSelected message overwrites the form.
            _messageHub.Subscribe<MedicineSelected>(OnMedicineSelectedAsync);
        }

        /// <summary>
        /// Gets or sets the animal info.
        /// </summary>
        /// <value>
        /// The animal info.
        /// </value>
        protected virtual AnimalData AnimalInfo { get; set; }

        /// <summary>
        /// Gets or sets the subject diagnosis.
        /// </summary>
        /// <value>
        /// The subject diagnosis.
        /// </value>
        protected virtual SubjectDiagnosisData SubjectDiagnosis { get; set; }

        /// <summary>
        /// Gets or sets the subject stock medication.
        /// </summary>
        /// <value>
        /// The subject stock medication.
        /// </value>
        protected virtual StockMedicationData SubjectStockMedication { get; set; }

        protected virtual int? CattleAge { get; private set; }

        protected virtual string SelectedMedicineCode { get; set; }

        /// <summary>
        /// Gets the ear tag number.
        /// </summary>
        /// <value>
        /// The ear tag number.
        /// </value>
        public virtual string EarTagNumber
        {
            get { return AnimalInfo.EarTagNumber; }
        }

        /// <summary>
        /// Gets or sets the injection point withdrawal time.
        /// </summary>
        /// <value>
        /// The injection point withdrawal time.
        /// </value>
        public virtual double InjectionPointWithdrawalTime
        {
            get
            {
                return _injectionPointWithdrawalTime;
            }

            set
            {
                Set(ref _injectionPointWithdrawalTime, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is critical antibiotics.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is critical antibiotics; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsCriticalAntibiotics
        {
            get
            {
                return _isCriticalAntibiotics;
            }

            set
            {
                Set(ref _isCriticalAntibiotics, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is double withdrawal time.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is double withdrawal time; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsDoubleWithdrawalTime
        {
            get
            {
                return _isDoubleWithdrawalTime;
            }

            set
            {
                Set(ref _isDoubleWithdrawalTime, value);
            }
        }

        /// <summary>
        /// Gets or sets the meat withdrawal time.
        /// </summary>
        /// <value>
        /// The meat withdrawal time.
        /// </value>
        public virtual double MeatWithdrawalTime
        {
            get
            {
                return _meatWithdrawalTime;
            }

            set
            {
                Set(ref _meatWithdrawalTime, value);
            }
        }

        /// <summary>
        /// Gets or sets the medicine qty.
        /// </summary>
        /// <value>
        /// The medicine qty.
        /// </value>
        public virtual string MedicineQty
        {
            get
            {
                return _medicineQty;
            }

            set
            {
                Set(ref _medicineQty, value);

                _saveMedicineCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Gets or sets the milk withdrawal time.
        /// </summary>
        /// <value>
        /// The milk withdrawal time.
        /// </value>
        public virtual double MilkWithdrawalTime
        {
            get
            {
                return _milkWithdrawalTime;
            }

            set
            {
                Set(ref _milkWithdrawalTime, value);
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public virtual string Name
        {
            get { return AnimalInfo.Name; }
        }


        /// <summary>
        /// Gets or sets the organ withdrawal time.
        /// </summary>
        /// <value>
        /// The organ withdrawal time.
        /// </value>
        public virtual double OrganWithdrawalTime
        {
            get
            {
                return _organWithdrawalTime;
            }

            set
            {
                Set(ref _organWithdrawalTime, value);
            }
        }

        /// <summary>
        /// Gets or sets the remarks.
        /// </summary>
        /// <value>
        /// The remarks.
        /// </value>
        public virtual string Remarks
        {
            get { return _remarks; }
            set { Set(ref _remarks, value); }
        }

        /// <summary>
        /// Gets or sets the selected medicine text.
        /// </summary>
        /// <value>
        /// The selected medicine text.
        /// </value>
        public virtual string SelectedMedicineText
        {
            get
            {
                return _selectedMedicineText;
            }

            set
            {
                if (value == _selectedMedicineText)
                {
                    return;
                }

                _selectedMedicineText = value;
                RaisePropertyChanged(nameof(SelectedMedicineText));

                _saveMedicineCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Gets or sets the selected medicine unit text.
        /// </summary>
        /// <value>
        /// The selected medicine unit text.
        /// </value>
        public virtual string SelectedMedicineUnitText
        {
            get
            {
                return _selectedMedicineUnitText;
            }

            set
            {
                Set(ref _selectedMedicineUnitText, value);
            }
        }

        /// <summary>
        /// Gets or sets the treatment start date.
        /// </summary>
        /// <value>
        /// The treatment start date.
        /// </value>
        public virtual DateTime StartDateOfMedication
        {
            get
            {
                return _startDateOfMedication;
            }

            set
            {
                if (value == _startDateOfMedication)
                {
                    return;
                }

                _startDateOfMedication = value;
                RaisePropertyChanged(nameof(StartDateOfMedication));

                OnStartDateOfMedicationChanged();
            }
        }

        public virtual DateTime MinDateOfMedication
        {
            get { return _minDateOfMedication; }
            set { Set(ref _minDateOfMedication, value); }
        }

        public virtual DateTime MaxDateOfMedication
        {
            get { return _maxDateOfMedication; }
            set { Set(ref _maxDateOfMedication, value); }
        }

        public virtual bool IsHusbandryBioFarm
        {
            get { return _isHusbandryBioFarm; }
            set { Set(ref _isHusbandryBioFarm, value); }
        }

        public virtual string IntervalOfAdministration
        {
            get { return _intervalOfAdministration; }
            set { Set(ref _intervalOfAdministration, value); }
        }

        public virtual string NumberOfTreatments
        {
            get { return _numberOfTreatments; }
            set { Set(ref _numberOfTreatments, value); }
        }

        /// <summary>
        /// Gets the save medicine command.
        /// </summary>
        /// <value>
        /// The save medicine command.
        /// </value>
        public virtual ICommand SaveMedicineCommand
        {
            get { return _saveMedicineCommand ?? (_saveMedicineCommand = new AsyncCommand(OnSaveMedicineAsync, CanSaveMedicine)); }
        }

        /// <summary>
        /// Gets the cancel medicine command.
        /// </summary>
        /// <value>
        /// The cancel medicine command.
        /// </value>
        public virtual ICommand CancelMedicineCommand
        {
            get { return _cancelMedicineCommand ?? (_cancelMedicineCommand = new AsyncCommand(OnCancelMedicineAsync, CanCancelMedicine)); }
        }

        /// <summary>
        /// Gets the select medicine command.
        /// </summary>
        /// <value>
        /// The select medicine command.
        /// </value>
        public virtual ICommand SelectMedicineCommand
        {
            get { return _selectMedicineCommand ?? (_selectMedicineCommand = new AsyncCommand(OnSelectMedicineAsync, CanSelectMedicine)); }
        }

        public virtual string MedicineSource
        {
            get { return _medicineSource; }
            set
            {
                Set(ref _medicineSource, value);

                _saveMedicineCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Frees resources and perform other cleanup operations before it is reclaimed by garbage collection.
        /// </summary>
        public virtual void Dispose()
        {
            // Dispose can be called more than once; only the first call unsubscribes.
            if (_disposed)
            {
                return;
            }

            _messageHub.Unsubscribe<MedicineSelected>(this);
            _disposed = true;
        }

        /// <summary>
        /// Called when [other medicine selected].
        /// </summary>
        /// <param name="arg">The argument.</param>
        /// <returns>
        /// Task result.
        /// </returns>
        protected virtual async Task OnMedicineSelectedAsync(MedicineSelected arg)
        {
            // A message without list item data is ignored, so the current selection stays in
            // place.
            if (arg?.StockMedicationListItemData == null)
            {
                return;
            }

            StockMedicationListItemData stockMedication = arg.StockMedicationListItemData;

            SelectedMedicineCode = stockMedication.MedicineCode;
            SelectedMedicineText = stockMedication.MedicineName;
            MedicineSource = stockMedication.MedicineSource;
            // The quantity is kept as text so the user can edit it. CanSaveMedicine and the save
            // step parse it back.
            MedicineQty = ComputeMedicineAmount(stockMedication)
                .ToString(Localized.Culture);
            SelectedMedicineUnitText = stockMedication.MedicineUnit;
            // Setting the start date also resets the allowed window through
            // OnStartDateOfMedicationChanged. The window runs from the diagnosis date to 30 days
            // later.
            StartDateOfMedication = SubjectDiagnosis.DateOfDiagnosis;

            NumberOfTreatments = stockMedication.RecommendedNumberOfTreatments.ToString();

            int timeInterval = stockMedication.RecommendedHourInterval;

            if (stockMedication.RecommendedNumberOfTreatments == 1 && timeInterval > 0)
            {
                IntervalOfAdministration = timeInterval.ToString();
            }
            else
            {
                IntervalOfAdministration = timeInterval==  0 ? string.Empty : timeInterval.ToString();
            }

            // These use the _isHusbandryBioFarm field, which InitializeAsync sets. A medicine
            // selected before that call finishes gets times that are not doubled.
            MilkWithdrawalTime = ComputeWithdrawalTime(stockMedication.MilkWithdrawalTime, _isHusbandryBioFarm);
            MeatWithdrawalTime = ComputeWithdrawalTime(stockMedication.MeatWithdrawalTime, _isHusbandryBioFarm);
            OrganWithdrawalTime = ComputeWithdrawalTime(stockMedication.OrganWithdrawalTime, _isHusbandryBioFarm);
            InjectionPointWithdrawalTime = ComputeWithdrawalTime(stockMedication.InjectionPointWithdrawalTime, _isHusbandryBioFarm);
            // This code is kept only in a field and is sent along with the record on save.
            _medicineFromStockCode = arg.StockMedicationListItemData.MedicineFromStockCode;

            // Refreshes the save button, because several inputs of CanSaveMedicine were just
            // replaced together.
            _saveMedicineCommand?.RaiseCanExecuteChanged();

            await Task.CompletedTask;
        }

        /// <summary>
        /// Proposes a dose from the medicine's calculation base. "ANIMAL" uses the base amount as
        /// is. "KG" multiplies it by a weight estimated from CattleAge. "QUARTER" multiplies it by
        /// the number of finding locations, but only when OrganSystemCode is 2. Any other base, or
        /// "QUARTER" with another organ system, gives 0. A quantity of 0 keeps CanSaveMedicine
        /// false until the user enters a positive amount. Example: base 0.5 on "KG" for a
        /// 365-day-old animal gives 0.5 * 345 = 172.5. Example: base 10 on "QUARTER" with two
        /// finding locations gives 20.
        /// </summary>
        protected virtual double ComputeMedicineAmount(StockMedicationListItemData stockMedication)
        {
            double computed = 0;

            switch (stockMedication.MedicineAmountCalculationBase.ToUpper().Trim())
            {
                case "ANIMAL":
                    computed = stockMedication.RecommendedBaseAmount;
                    break;
                case "KG":
                    // A missing CattleAge counts as age 0, which GetWeight turns into the minimum
                    // weight of 40.
                    computed = stockMedication.RecommendedBaseAmount * GetWeight(CattleAge ?? 0);
                    break;
                case "QUARTER":
                    if (SubjectDiagnosis.OrganSystemCode == 2)
                    {
                        // A null FindingLocationCodes counts as zero quarters, so the amount
                        // becomes 0.
                        computed = stockMedication.RecommendedBaseAmount * (SubjectDiagnosis.FindingLocationCodes?.Count() ?? 0);
                    }
                    break;
            }

            return computed;
        }

        /// <summary>
        /// Estimates a body weight from an age in days, rounding the month count and the result to
        /// whole numbers. Example: age 365 gives round(365 / 30.416) = 12 months, and 40 + 12 *
        /// 25.42 = 345.04, so 345.
        /// </summary>
        double GetWeight(int age)
        {
            if (age < 731)
            {
                return Math.Round(40 + Math.Round(age / 30.416, 0) * 25.42, 0);
            }

            // From day 731 to day 1095 the weight grows from 650 by 4.16 per month past day 730.
            // Example: age 900 gives round(170 / 30.416) = 6 months, and 650 + 6 * 4.16 = 674.96,
            // so 675.
            if (age >= 731 && age <= 1095)
            {
                return Math.Round(650 + Math.Round((age - 730) / 30.416, 0) * 4.16, 0);
            }

            if (age <= 1095)
            {
                return 0;
            }

            // Any age above 1095 days gets a fixed weight of 700.
            return 700;
        }

        /// <summary>
        /// Initializes the asynchronous.
        /// </summary>
        /// <param name="param">The parameter.</param>
        /// <returns>
        /// Task result.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">
        /// param
        ///   or
        /// Item1
        /// </exception>
        public virtual async Task InitializeAsync(params Tuple<AnimalData, SubjectDiagnosisData, IEnumerable<StockMedicationListItemData>>[] param)
        {
            // Only the first tuple is used. A null array or first element, or a null animal,
            // throws before any state changes. SubjectDiagnosis must not be null, because
            // InitTreatmentStartDate reads its date right away.
            AnimalInfo = param?[0]?.Item1 ?? throw new ArgumentNullException(nameof(param));
            SubjectDiagnosis = param[0].Item2;

            SetAnimalInfo();

            // A new record starts out empty, so AnyUnsavedData reports changes as soon as a
            // medicine or remark is entered.
            SubjectStockMedication = new StockMedicationData();

            InitTreatmentStartDate();

            StockMedicines = param[0].Item3;

            try
            {
                // Any wait dialog still shown is hidden first, so a new one does not stack on top
                // of it.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(string.Empty);

                // The organic-farm flag is copied into the baseline record too. Otherwise the
                // pre-set double-withdrawal flag would count as an unsaved change on cancel.
                bool isHusbandryBioFarm = await _manager.IsHusbandryBioFarmAsync();
                IsHusbandryBioFarm = isHusbandryBioFarm;
                IsDoubleWithdrawalTime = isHusbandryBioFarm;
                SubjectStockMedication.IsDoubleWithdrawalTime = isHusbandryBioFarm;

                // A failure here leaves CattleAge null. "KG" doses then fall back to the age-0
                // weight.
                CattleAge = await _manager.GetCattleAgeAsync(AnimalInfo.EarTagNumber);

                _dialog.HideWaitDialog();
            }
            catch (DomainException be)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(be.Message, Localized.titleStockMedicine);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleStockMedicine);
            }
        }

        /// <summary>
        /// Initializes the asynchronous.
        /// </summary>
        /// <param name="param">The parameter.</param>
        /// <returns></returns>
        /// <exception cref="T:System.ArgumentNullException">
        /// param
        ///   or
        /// Could not find animalInfo.
        /// </exception>
        public virtual async Task InitializeAsync(params Tuple<AnimalData, StockMedicationData, SubjectDiagnosisData>[] param)
        {
            // Edit mode: the existing record is the baseline for the unsaved-change check. Its
            // medicine code is kept in case no new medicine is picked.
            AnimalInfo = param?[0]?.Item1 ?? throw new ArgumentNullException(nameof(param));
            SubjectStockMedication = param[0].Item2;
            SubjectDiagnosis = param[0].Item3;
            SelectedMedicineCode = SubjectStockMedication.MedicineCode;
            SelectedMedicineText = SubjectStockMedication.MedicineName;
            MedicineSource = SubjectStockMedication.MedicineSource;
            MedicineQty = SubjectStockMedication.MedicineAmount.ToString(Localized.Culture);
            SelectedMedicineUnitText = SubjectStockMedication.MedicineUnit;
            Remarks = SubjectStockMedication.Remarks;
            MilkWithdrawalTime = SubjectStockMedication.MilkWithdrawalTime;
            MeatWithdrawalTime = SubjectStockMedication.MeatWithdrawalTime;
            OrganWithdrawalTime = SubjectStockMedication.OrganWithdrawalTime;
            InjectionPointWithdrawalTime = SubjectStockMedication.InjectionPointWithdrawalTime;
            IsCriticalAntibiotics = SubjectStockMedication.IsCriticalAntibiotics;
            IsDoubleWithdrawalTime = SubjectStockMedication.IsDoubleWithdrawalTime;
            NumberOfTreatments = SubjectStockMedication.NumberOfTreatments.ToString();
            IntervalOfAdministration = SubjectStockMedication.TreatmentInterval == 0 ? string.Empty : SubjectStockMedication.TreatmentInterval.ToString();
            _medicineFromStockCode = SubjectStockMedication.MedicineFromStockCode;

            SetAnimalInfo();

            InitTreatmentStartDate();

            if (DateTime.TryParse(SubjectStockMedication.StartDateOfMedication, out DateTime savedStartDate))
            {
                StartDateOfMedication = savedStartDate;
            }

            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.waitMsgGettingStockMeds);

                // The list is copied, so later changes to the list the manager returned do not
                // affect this screen.
                IEnumerable<StockMedicationListItemData> items = await OnAccessingWebserviceAsync(() => _manager.GetStockMedicinesAsync());

                StockMedicines = new List<StockMedicationListItemData>(items);

                bool isHusbandryBioFarm = await _manager.IsHusbandryBioFarmAsync();
                IsHusbandryBioFarm = isHusbandryBioFarm;
                IsDoubleWithdrawalTime = isHusbandryBioFarm;
                SubjectStockMedication.IsDoubleWithdrawalTime = isHusbandryBioFarm;

                CattleAge = await _manager.GetCattleAgeAsync(AnimalInfo.EarTagNumber);

                _dialog.HideWaitDialog();
            }
            catch (DomainException be)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(be.Message, Localized.titleStockMedicine);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleStockMedicine);
            }
        }

        /// <summary>
        /// Inits the treatment start date.
        /// </summary>
        protected virtual void InitTreatmentStartDate()
        {
            StartDateOfMedication = SubjectDiagnosis.DateOfDiagnosis;
        }

        /// <summary>
        /// Sets the animal information.
        /// </summary>
        protected virtual void SetAnimalInfo()
        {
            RaisePropertyChanged(nameof(Name));
            RaisePropertyChanged(nameof(EarTagNumber));
        }

        /// <summary>
        /// Determines whether this instance [can select medicine] the specified argument.
        /// </summary>
        /// <param name="arg">The argument.</param>
        /// <returns>
        ///   <c>true</c> if this instance [can select medicine] the specified argument; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanSelectMedicine(object arg)
        {
            return true;
        }

        /// <summary>
        /// Called when [select medicine].
        /// </summary>
        /// <param name="arg">The argument.</param>
        /// <returns>
        /// Task result.
        /// </returns>
        protected virtual async Task OnSelectMedicineAsync(object arg)
        {
            // With no stock medicines the picker page is not opened, and the command does nothing.
            if (StockMedicines == null || !StockMedicines.Any())
            {
                return;
            }

            await _navigator.GoToAsync("Page-SearchMedicineList", StockMedicines);

            _saveMedicineCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Determines whether this instance [can cancel medicine] the specified argument.
        /// </summary>
        /// <param name="arg">The argument.</param>
        /// <returns>
        ///   <c>true</c> if this instance [can cancel medicine] the specified argument; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanCancelMedicine(object arg)
        {
            return true;
        }

        /// <summary>
        /// Called when [cancel medicine].
        /// </summary>
        /// <param name="arg">The argument.</param>
        /// <returns>
        /// Task result.
        /// </returns>
        protected virtual async Task OnCancelMedicineAsync(object arg)
        {
            // A confirmation is shown only when AnyUnsavedData reports a change. The page closes
            // only if the user confirms; declining leaves it open.
            if (AnyUnsavedData())
            {
                string alertMessage = Localized.msgAlertMessageUnsavedDiagnosisData;
                string title = Localized.titleOtherMedicine;

                _dialog.ShowConfirmDialog(
                    alertMessage,
                    title,
                    VALMELIN.Localizations.Localized.btnCancel,
                    VALMELIN.Localizations.Localized.btnOK,
                    async isOk =>
                    {
                        if (isOk)
                        {
                            await _navigator.GoBackAsync();
                        }
                    });
            }
            else
            {
                await _navigator.GoBackAsync();
            }
        }

        /// <summary>
        /// Check if there are unsaved data.
        /// </summary>
        /// <returns></returns>
        protected virtual bool AnyUnsavedData()
        {
            // Without a baseline record there is nothing to compare against, so leaving needs no
            // confirmation.
            if (SubjectStockMedication == null)
            {
                return false;
            }

            bool isDataChange = false;

            // A missing or unparseable saved date is compared against today's date.
            var safeStartDateOfAdministration = DateTime.TryParse(SubjectStockMedication.StartDateOfMedication, out DateTime startDateOfAdministration)
                ? startDateOfAdministration
                : DateTime.Now;

            var milkWithdrawalTime = SubjectStockMedication.MilkWithdrawalTime;
            var meatWithdrawalTime = SubjectStockMedication.MeatWithdrawalTime;
            var organWithdrawalTime = SubjectStockMedication.OrganWithdrawalTime;
            var injectionPointWithdrawalTime = SubjectStockMedication.InjectionPointWithdrawalTime;

            // Withdrawal times are compared with a 0.0001 tolerance so that small floating-point
            // differences are not reported as edits. Quantity, unit, source and treatment counts
            // are not part of this comparison.
            if (SubjectStockMedication.MedicineName != SelectedMedicineText
                || _startDateOfMedication.Date != safeStartDateOfAdministration.Date
                || Math.Abs(_milkWithdrawalTime - milkWithdrawalTime) > .0001
                || Math.Abs(_meatWithdrawalTime - meatWithdrawalTime) > .0001
                || Math.Abs(_organWithdrawalTime - organWithdrawalTime) > .0001
                || Math.Abs(_injectionPointWithdrawalTime - injectionPointWithdrawalTime) > .0001
                || _isDoubleWithdrawalTime != SubjectStockMedication.IsDoubleWithdrawalTime
                || _isCriticalAntibiotics != SubjectStockMedication.IsCriticalAntibiotics
                || _remarks != SubjectStockMedication.Remarks)
            {
                isDataChange = true;
            }

            return isDataChange;
        }

        /// <summary>
        /// Determines whether this instance [can save other medicine] the specified argument.
        /// </summary>
        /// <param name="arg">The argument.</param>
        /// <returns>
        ///   <c>true</c> if this instance [can save other medicine] the specified argument; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanSaveMedicine(object arg)
        {
            // Saving needs a medicine name, a quantity that parses above zero, and a medicine
            // source. The setters of these three values refresh the command.
            return Extensions.IsValidString(SelectedMedicineText)
                   && TryParseMedicineQty() > 0
                   && Extensions.IsValidString(MedicineSource);
        }

        /// <summary>
        /// Tries the parse other medicine qty.
        /// </summary>
        /// <returns></returns>
        protected virtual double TryParseMedicineQty()
        {
            // Only a decimal point is allowed, so a sign or thousands separator makes parsing
            // fail. A failed parse yields 0, which blocks saving.
            if (!double.TryParse(_medicineQty, NumberStyles.AllowDecimalPoint, CultureInfo.DefaultThreadCurrentCulture, out double parsed))
            {
                return 0;
            }

            return parsed;
        }

        /// <summary>
        /// Called when [save other medicine].
        /// </summary>
        /// <param name="arg">The argument.</param>
        /// <returns>Task</returns>
        protected virtual async Task OnSaveMedicineAsync(object arg)
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.waitMsgSavingOtherMedicine);

            try
            {
                // The record is rebuilt from the current field values rather than from the
                // baseline. The start date is sent as text in yyyy-MM-dd format.
                var medication = new StockMedicationData
                {
                    DiagnosisId = SubjectDiagnosis.DiagnosisId,
                    InjectionPointWithdrawalTime = _injectionPointWithdrawalTime,
                    IsCriticalAntibiotics = _isCriticalAntibiotics,
                    IsDoubleWithdrawalTime = _isDoubleWithdrawalTime,
                    MeatWithdrawalTime = _meatWithdrawalTime,
                    MedicineAmount = double.TryParse(_medicineQty, NumberStyles.AllowDecimalPoint, CultureInfo.DefaultThreadCurrentCulture, out double parsed) ? parsed : 0,
                    MedicineName = SelectedMedicineText,
                    MedicineSource = MedicineSource,
                    Remarks = _remarks,
                    StartDateOfMedication = _startDateOfMedication.ToString("yyyy-MM-dd"),
                    OrganWithdrawalTime = _organWithdrawalTime,
                    MilkWithdrawalTime = _milkWithdrawalTime,
                    MedicineUnit = _selectedMedicineUnitText,
                    MedicineCode = SelectedMedicineCode,
                    NumberOfTreatments = Extensions.IsValidString(_numberOfTreatments) && int.TryParse(_numberOfTreatments, out int treatments) ? treatments : 0,
                    TreatmentInterval = Extensions.IsValidString(_intervalOfAdministration) && int.TryParse(_intervalOfAdministration, out int interval) ? interval : 0,
                    MedicineFromStockCode = _medicineFromStockCode
                };

                // The page closes only after the save succeeds. Domain errors keep the form open
                // for correction.
                await OnAccessingWebserviceAsync(() => _manager.SaveMedicineAsync(medication, AnimalInfo.EarTagNumber));

                _dialog.HideWaitDialog();

                await _navigator.GoBackAsync();
            }
            catch (DomainException be)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(be.Message, Localized.titleStockMedicine);
            }
            catch (Exception ex)
            {
                // Other errors are handed to the exception thrower util after the wait dialog is
                // hidden.
                _dialog.HideWaitDialog();

                _exceptionThrowerUtil.ThrowSpecificExceptions(ex);
            }
        }

        /// <summary>
        /// The window is always anchored on the diagnosis date, not on the chosen start date.
        /// Without a diagnosis the current bounds are kept.
        /// </summary>
        protected virtual void OnStartDateOfMedicationChanged()
        {
            if (SubjectDiagnosis == null)
            {
                return;
            }

            var baseDate = SubjectDiagnosis.DateOfDiagnosis;
            MinDateOfMedication = baseDate;
            MaxDateOfMedication = baseDate.AddDays(30);
        }

        /// <summary>
        /// A negative withdrawal time becomes 0 even on an organic farm, so it is never doubled
        /// into a larger negative value. Otherwise organic farms get twice the time. Example: 5
        /// becomes 10 when isHusbandryBioFarm is true, and stays 5 when it is false.
        /// </summary>
        internal static double ComputeWithdrawalTime(double withdrawalTime, bool isHusbandryBioFarm)
        {
            if (withdrawalTime < 0)
            {
                return 0;
            }

            return isHusbandryBioFarm
                ? withdrawalTime * 2
                : withdrawalTime;
        }
    }
}
